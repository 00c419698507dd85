/*
 * Binds a Java interface for a script value: boolean type tests, conversions to Java and C# types,
 * and calls that run the value with arguments. Each type test is a property over a Java getter
 * with descriptor ()Z, meaning no arguments and a boolean result. Conversions such as ToInteger,
 * ToNumber, ToByteBuffer and ToObject are methods. Call and Construct take a params array of Java
 * objects, sent as one Java Object[] as the [Ljava/lang/Object; descriptor shows. Each returns
 * another IX5JsValue, so a result can be tested and converted the same way.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Jscore.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']"
	[Register ("com/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue", "", "Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker")]
	public interface IX5JsValue : IJavaObject
	{
		/// <summary>
		/// Property over the Java getter isArray (descriptor ()Z), returning a Java boolean as a C#
		/// bool. It is a separate test from IsArrayBufferOrArrayBufferView below; the interface
		/// declares no relation between the two answers.
		/// </summary>
		bool IsArray {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isArray' and count(parameter)=0]"
			[Register ("isArray", "()Z", "GetIsArrayHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isArrayBufferOrArrayBufferView (()Z). The byte-oriented conversion here is
		/// ToByteBuffer, which returns a java.nio.ByteBuffer; these declarations do not say which
		/// tests must hold before calling it.
		/// </summary>
		bool IsArrayBufferOrArrayBufferView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isArrayBufferOrArrayBufferView' and count(parameter)=0]"
			[Register ("isArrayBufferOrArrayBufferView", "()Z", "GetIsArrayBufferOrArrayBufferViewHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isBoolean (()Z). ToBoolean matches it by name and shares the ()Z descriptor,
		/// but it is declared as a method rather than a property.
		/// </summary>
		bool IsBoolean {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isBoolean' and count(parameter)=0]"
			[Register ("isBoolean", "()Z", "GetIsBooleanHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isFunction (()Z). Call and Construct are the members that invoke a value: each
		/// passes a Java Object[] and returns an IX5JsValue. Nothing in this interface makes
		/// callers check this property first.
		/// </summary>
		bool IsFunction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isFunction' and count(parameter)=0]"
			[Register ("isFunction", "()Z", "GetIsFunctionHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isInteger (()Z). ToInteger returns a Java int (descriptor ()I), a 32-bit value,
		/// whereas ToNumber returns a java.lang.Number object. IsInteger and IsNumber are separate
		/// getters.
		/// </summary>
		bool IsInteger {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isInteger' and count(parameter)=0]"
			[Register ("isInteger", "()Z", "GetIsIntegerHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isJavascriptInterface (()Z). ToJavascriptInterface returns a plain
		/// Java.Lang.Object, so a caller that needs a specific type must cast the result itself.
		/// </summary>
		bool IsJavascriptInterface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isJavascriptInterface' and count(parameter)=0]"
			[Register ("isJavascriptInterface", "()Z", "GetIsJavascriptInterfaceHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isNull (()Z), a getter separate from IsUndefined; a caller that wants to treat
		/// both cases alike has to read both properties.
		/// </summary>
		bool IsNull {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isNull' and count(parameter)=0]"
			[Register ("isNull", "()Z", "GetIsNullHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isNumber (()Z). ToNumber returns a java.lang.Number (descriptor
		/// ()Ljava/lang/Number;), so the value arrives as an object reference rather than a C#
		/// primitive.
		/// </summary>
		bool IsNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isNumber' and count(parameter)=0]"
			[Register ("isNumber", "()Z", "GetIsNumberHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isObject (()Z). ToObject takes a Java Class and returns Java.Lang.Object.
		/// JavaTypeParameters records its Java type parameter T, but T does not appear in the C#
		/// signature, so the result is untyped here.
		/// </summary>
		bool IsObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isObject' and count(parameter)=0]"
			[Register ("isObject", "()Z", "GetIsObjectHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isPromise (()Z). ResolveOrReject, with descriptor (Ljava/lang/Object;Z)V, takes
		/// one object and a boolean and returns nothing. The declaration does not say what the
		/// boolean selects.
		/// </summary>
		bool IsPromise {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isPromise' and count(parameter)=0]"
			[Register ("isPromise", "()Z", "GetIsPromiseHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isString (()Z). The interface's own ToString is registered to the Java toString
		/// with descriptor ()Ljava/lang/String;, so calls made through this interface go to that
		/// Java method.
		/// </summary>
		bool IsString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isString' and count(parameter)=0]"
			[Register ("isString", "()Z", "GetIsStringHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Bound to isUndefined (()Z), the last of the twelve boolean properties. Each property has
		/// its own Java getter, so reading several means several separate getter calls.
		/// </summary>
		bool IsUndefined {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='isUndefined' and count(parameter)=0]"
			[Register ("isUndefined", "()Z", "GetIsUndefinedHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='call' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[Register ("call", "([Ljava/lang/Object;)Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue;", "GetCall_arrayLjava_lang_Object_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValue Call (params global::Java.Lang.Object[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='construct' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[Register ("construct", "([Ljava/lang/Object;)Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue;", "GetConstruct_arrayLjava_lang_Object_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValue Construct (params global::Java.Lang.Object[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='resolveOrReject' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='boolean']]"
		[Register ("resolveOrReject", "(Ljava/lang/Object;Z)V", "GetResolveOrReject_Ljava_lang_Object_ZHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		void ResolveOrReject (Java.Lang.Object p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toBoolean' and count(parameter)=0]"
		[Register ("toBoolean", "()Z", "GetToBooleanHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		bool ToBoolean ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toByteBuffer' and count(parameter)=0]"
		[Register ("toByteBuffer", "()Ljava/nio/ByteBuffer;", "GetToByteBufferHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		global::Java.Nio.ByteBuffer ToByteBuffer ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toInteger' and count(parameter)=0]"
		[Register ("toInteger", "()I", "GetToIntegerHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		int ToInteger ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toJavascriptInterface' and count(parameter)=0]"
		[Register ("toJavascriptInterface", "()Ljava/lang/Object;", "GetToJavascriptInterfaceHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		Java.Lang.Object ToJavascriptInterface ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toNumber' and count(parameter)=0]"
		[Register ("toNumber", "()Ljava/lang/Number;", "GetToNumberHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		global::Java.Lang.Number ToNumber ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toObject' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("toObject", "(Ljava/lang/Class;)Ljava/lang/Object;", "GetToObject_Ljava_lang_Class_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		Java.Lang.Object ToObject (global::Java.Lang.Class p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueInvoker, TBSSDK.Binding.Android")]
		string ToString ();

	}
}
