/*
 * Declares the C# side of a Java interface registered as IX5WebSettings, so managed code can read
 * and change options that belong to a Java object reached through JNI. Each Java getX/setX pair
 * appears as one C# property X. Each accessor carries a Register attribute giving three things:
 * the Java method name, its JNI type descriptor, and a connector that names a handler on
 * IX5WebSettingsInvoker in the TBSSDK.Binding.Android assembly. The interface holds no state of
 * its own, and every read or write goes to the Java object behind the IJavaObject handle. Java
 * methods that do not form such a pair, such as setAppCacheMaxSize or supportZoom, stay plain
 * methods at the end.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']"
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebSettings", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker")]
	public interface IX5WebSettings : IJavaObject
	{
		/// <summary>
		/// The getter binds getAllowContentAccess with descriptor ()Z, which means no arguments and
		/// a Java boolean result. The setter binds setAllowContentAccess with (Z)V, which means one
		/// boolean in and nothing back. Every bool property below repeats this shape. The C#
		/// compiler never checks these strings against Java, so a misspelt method name or
		/// descriptor builds cleanly and shows up only when the binding is used.
		/// </summary>
		bool AllowContentAccess {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getAllowContentAccess' and count(parameter)=0]"
			[Register ("getAllowContentAccess", "()Z", "GetGetAllowContentAccessHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAllowContentAccess' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowContentAccess", "(Z)V", "GetSetAllowContentAccess_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Reads go to getAllowFileAccess and writes to setAllowFileAccess on the same Java object,
		/// and this layer keeps no copy of the value. The narrower file-URL switches are not
		/// properties. They are the setter-only methods SetAllowFileAccessFromFileURLs and
		/// SetAllowUniversalAccessFromFileURLs near the end, so their current values cannot be read
		/// back through this interface.
		/// </summary>
		bool AllowFileAccess {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getAllowFileAccess' and count(parameter)=0]"
			[Register ("getAllowFileAccess", "()Z", "GetGetAllowFileAccessHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAllowFileAccess' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowFileAccess", "(Z)V", "GetSetAllowFileAccess_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The setter's connector ends in _ZHandler: its parameter descriptor Z is appended to the
		/// handler name, while the getter, with no parameters, gets no suffix. The same rule keeps
		/// handler names apart where Java overloads share one name. For example, the two
		/// setUserAgent overloads near the end map to GetSetUserAgent_Ljava_lang_String_Handler and
		/// GetSetUserAgent_Ljava_lang_String_ZHandler.
		/// </summary>
		bool BlockNetworkImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getBlockNetworkImage' and count(parameter)=0]"
			[Register ("getBlockNetworkImage", "()Z", "GetGetBlockNetworkImageHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setBlockNetworkImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBlockNetworkImage", "(Z)V", "GetSetBlockNetworkImage_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The connector is plain text, so it must keep matching a handler name on
		/// IX5WebSettingsInvoker. Renaming the C# property alone leaves the Java binding untouched.
		/// Editing GetGetBlockNetworkLoadsHandler in the attribute without the same change on the
		/// invoker type leaves the name pointing at nothing.
		/// </summary>
		bool BlockNetworkLoads {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getBlockNetworkLoads' and count(parameter)=0]"
			[Register ("getBlockNetworkLoads", "()Z", "GetGetBlockNetworkLoadsHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setBlockNetworkLoads' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBlockNetworkLoads", "(Z)V", "GetSetBlockNetworkLoads_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is one of several separate Java calls about zoom, along with DisplayZoomControls,
		/// the DefaultZoom property and the SetSupportZoom/SupportZoom methods. Nothing in this
		/// interface ties them together, so writing one leaves the others as they were on the C#
		/// side. Any combined effect is decided by the Java implementation.
		/// </summary>
		bool BuiltInZoomControls {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getBuiltInZoomControls' and count(parameter)=0]"
			[Register ("getBuiltInZoomControls", "()Z", "GetGetBuiltInZoomControlsHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setBuiltInZoomControls' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBuiltInZoomControls", "(Z)V", "GetSetBuiltInZoomControls_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		int CacheMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getCacheMode' and count(parameter)=0]"
			[Register ("getCacheMode", "()I", "GetGetCacheModeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setCacheMode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCacheMode", "(I)V", "GetSetCacheMode_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The descriptor Ljava/lang/String; names a class type: L opens it, slashes separate the
		/// package parts and the semicolon closes it. The setter's connector spells the same type
		/// with underscores, so Ljava/lang/String; becomes _Ljava_lang_String_ in
		/// GetSetCursiveFontFamily_Ljava_lang_String_Handler.
		/// </summary>
		string CursiveFontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getCursiveFontFamily' and count(parameter)=0]"
			[Register ("getCursiveFontFamily", "()Ljava/lang/String;", "GetGetCursiveFontFamilyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setCursiveFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCursiveFontFamily", "(Ljava/lang/String;)V", "GetSetCursiveFontFamily_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This bool switch is separate from the DatabasePath string and from the
		/// SetDefaultDatabasePath method near the end. Despite its name, that method takes a
		/// boolean, as its (Z)V descriptor shows. The interface enforces no order among the three
		/// calls, so whether one must come before another is up to the Java implementation.
		/// </summary>
		bool DatabaseEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDatabaseEnabled' and count(parameter)=0]"
			[Register ("getDatabaseEnabled", "()Z", "GetGetDatabaseEnabledHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDatabaseEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDatabaseEnabled", "(Z)V", "GetSetDatabaseEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This path has both a getter and a setter, so a stored value can be read back.
		/// SetGeolocationDatabasePath and SetAppCachePath near the end are setter-only. A caller
		/// that needs those values later must keep its own record of what it passed.
		/// </summary>
		string DatabasePath {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDatabasePath' and count(parameter)=0]"
			[Register ("getDatabasePath", "()Ljava/lang/String;", "GetGetDatabasePathHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDatabasePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDatabasePath", "(Ljava/lang/String;)V", "GetSetDatabasePath_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This layer does no range check, so any int, including 0 or a negative number, reaches
		/// setDefaultFixedFontSize as written. The value is a size, and is unrelated to
		/// FixedFontFamily, which holds a family name string.
		/// </summary>
		int DefaultFixedFontSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDefaultFixedFontSize' and count(parameter)=0]"
			[Register ("getDefaultFixedFontSize", "()I", "GetGetDefaultFixedFontSizeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDefaultFixedFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDefaultFixedFontSize", "(I)V", "GetSetDefaultFixedFontSize_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		int DefaultFontSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDefaultFontSize' and count(parameter)=0]"
			[Register ("getDefaultFontSize", "()I", "GetGetDefaultFontSizeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDefaultFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDefaultFontSize", "(I)V", "GetSetDefaultFontSize_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The value is a bare string on both sides, and the interface lists no accepted names. A
		/// caller learns whether a name was taken only from what the Java implementation does with
		/// it, for example by reading the property back.
		/// </summary>
		string DefaultTextEncodingName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDefaultTextEncodingName' and count(parameter)=0]"
			[Register ("getDefaultTextEncodingName", "()Ljava/lang/String;", "GetGetDefaultTextEncodingNameHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDefaultTextEncodingName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDefaultTextEncodingName", "(Ljava/lang/String;)V", "GetSetDefaultTextEncodingName_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The descriptor ends in IX5WebSettings$ZoomDensity; where $ marks ZoomDensity as a class
		/// nested in the Java interface. On the Java side the value is therefore an object
		/// reference, not a primitive. The C# type name X5WebSettingsZoomDensity flattens that
		/// nesting. The setter's connector writes out the whole descriptor with underscores, which
		/// is why it is so long.
		/// </summary>
		X5WebSettingsZoomDensity DefaultZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDefaultZoom' and count(parameter)=0]"
			[Register ("getDefaultZoom", "()Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$ZoomDensity;", "GetGetDefaultZoomHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDefaultZoom' and count(parameter)=1 and parameter[1][@type='com.tencent.zenritro.export.external.interfaces.IX5WebSettings.ZoomDensity']]"
			[Register ("setDefaultZoom", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$ZoomDensity;)V", "GetSetDefaultZoom_Lcom_tencent_zenritro_export_external_interfaces_IX5WebSettings_ZoomDensity_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a separate Java pair from BuiltInZoomControls, using getDisplayZoomControls and
		/// setDisplayZoomControls. The binding sets and reads each one on its own, and does not
		/// derive one from the other.
		/// </summary>
		bool DisplayZoomControls {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDisplayZoomControls' and count(parameter)=0]"
			[Register ("getDisplayZoomControls", "()Z", "GetGetDisplayZoomControlsHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDisplayZoomControls' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDisplayZoomControls", "(Z)V", "GetSetDisplayZoomControls_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// When code calls this property on a wrapped Java object, the call goes out through the
		/// object's handle. When a C# class implements the interface for Java to call, the incoming
		/// calls are wired through the connector's handler instead, here
		/// GetGetDomStorageEnabledHandler for reads and GetSetDomStorageEnabled_ZHandler for
		/// writes.
		/// </summary>
		bool DomStorageEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getDomStorageEnabled' and count(parameter)=0]"
			[Register ("getDomStorageEnabled", "()Z", "GetGetDomStorageEnabledHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDomStorageEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDomStorageEnabled", "(Z)V", "GetSetDomStorageEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is one of six font-family string properties: Cursive, Fantasy, Fixed, SansSerif,
		/// Serif and Standard. Each has a getter and a setter with the descriptors
		/// ()Ljava/lang/String; and (Ljava/lang/String;)V. Adding another one means copying both
		/// Register lines and changing the method name in both the Java name and the connector.
		/// </summary>
		string FantasyFontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getFantasyFontFamily' and count(parameter)=0]"
			[Register ("getFantasyFontFamily", "()Ljava/lang/String;", "GetGetFantasyFontFamilyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setFantasyFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFantasyFontFamily", "(Ljava/lang/String;)V", "GetSetFantasyFontFamily_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This holds a font family name, unlike DefaultFixedFontSize, which is an int size. The
		/// names are close, but the Java methods, getFixedFontFamily and getDefaultFixedFontSize,
		/// and their descriptors differ, so mixing them up fails at the type level in C#.
		/// </summary>
		string FixedFontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getFixedFontFamily' and count(parameter)=0]"
			[Register ("getFixedFontFamily", "()Ljava/lang/String;", "GetGetFixedFontFamilyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setFixedFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFixedFontFamily", "(Ljava/lang/String;)V", "GetSetFixedFontFamily_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This bool pair is distinct from the multiple-window switch near the end. There, the Java
		/// getter is supportMultipleWindows, not getSupportMultipleWindows, and that pair is
		/// exposed as two methods, SupportMultipleWindows() and SetSupportMultipleWindows, rather
		/// than as a property.
		/// </summary>
		bool JavaScriptCanOpenWindowsAutomatically {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getJavaScriptCanOpenWindowsAutomatically' and count(parameter)=0]"
			[Register ("getJavaScriptCanOpenWindowsAutomatically", "()Z", "GetGetJavaScriptCanOpenWindowsAutomaticallyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setJavaScriptCanOpenWindowsAutomatically' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setJavaScriptCanOpenWindowsAutomatically", "(Z)V", "GetSetJavaScriptCanOpenWindowsAutomatically_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// JNI carries a boolean as a jboolean, with 1 for true and 0 for false, and the binding
		/// presents it as a C# bool in both directions. Like the others, this getter takes no
		/// arguments. Every read is a fresh call into Java, not a cached field.
		/// </summary>
		bool JavaScriptEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getJavaScriptEnabled' and count(parameter)=0]"
			[Register ("getJavaScriptEnabled", "()Z", "GetGetJavaScriptEnabledHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setJavaScriptEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setJavaScriptEnabled", "(Z)V", "GetSetJavaScriptEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is one of the object-typed settings, together with DefaultZoom, PluginState and
		/// TextSize, plus the parameter of SetRenderPriority. Each maps to a class nested in the
		/// Java interface, named after the $ in its descriptor, here LayoutAlgorithm. Each C# type
		/// carries the X5WebSettings prefix.
		/// </summary>
		X5WebSettingsLayoutAlgorithm LayoutAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getLayoutAlgorithm' and count(parameter)=0]"
			[Register ("getLayoutAlgorithm", "()Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$LayoutAlgorithm;", "GetGetLayoutAlgorithmHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setLayoutAlgorithm' and count(parameter)=1 and parameter[1][@type='com.tencent.zenritro.export.external.interfaces.IX5WebSettings.LayoutAlgorithm']]"
			[Register ("setLayoutAlgorithm", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$LayoutAlgorithm;)V", "GetSetLayoutAlgorithm_Lcom_tencent_zenritro_export_external_interfaces_IX5WebSettings_LayoutAlgorithm_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a plain bool pair on getLightTouchEnabled and setLightTouchEnabled. It has no
		/// counterpart elsewhere in the interface, so its value depends only on this setter and on
		/// what the Java object does.
		/// </summary>
		bool LightTouchEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getLightTouchEnabled' and count(parameter)=0]"
			[Register ("getLightTouchEnabled", "()Z", "GetGetLightTouchEnabledHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setLightTouchEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLightTouchEnabled", "(Z)V", "GetSetLightTouchEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Reads and writes map one-to-one to getLoadWithOverviewMode and setLoadWithOverviewMode.
		/// The interface does not connect it to UseWideViewPort or the zoom members, so any
		/// interplay between them happens only inside the Java implementation.
		/// </summary>
		bool LoadWithOverviewMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getLoadWithOverviewMode' and count(parameter)=0]"
			[Register ("getLoadWithOverviewMode", "()Z", "GetGetLoadWithOverviewModeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setLoadWithOverviewMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLoadWithOverviewMode", "(Z)V", "GetSetLoadWithOverviewMode_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This pair and BlockNetworkImage are set and read separately here. Setting both to true
		/// is accepted by this layer without complaint. Which one wins, if they conflict, is not
		/// decided in C#.
		/// </summary>
		bool LoadsImagesAutomatically {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getLoadsImagesAutomatically' and count(parameter)=0]"
			[Register ("getLoadsImagesAutomatically", "()Z", "GetGetLoadsImagesAutomaticallyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setLoadsImagesAutomatically' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLoadsImagesAutomatically", "(Z)V", "GetSetLoadsImagesAutomatically_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a bool getter and setter with the usual ()Z and (Z)V descriptors. The connector
		/// handlers follow the standard pattern: GetGetMediaPlaybackRequiresUserGestureHandler for
		/// reading and GetSetMediaPlaybackRequiresUserGesture_ZHandler for writing.
		/// </summary>
		bool MediaPlaybackRequiresUserGesture {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getMediaPlaybackRequiresUserGesture' and count(parameter)=0]"
			[Register ("getMediaPlaybackRequiresUserGesture", "()Z", "GetGetMediaPlaybackRequiresUserGestureHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setMediaPlaybackRequiresUserGesture' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMediaPlaybackRequiresUserGesture", "(Z)V", "GetSetMediaPlaybackRequiresUserGesture_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is an int pair, passed through JNI as a 32-bit signed value with no clamping in
		/// this layer. For example, writing 8 sends exactly 8 to setMinimumFontSize, and a later
		/// read returns whatever getMinimumFontSize reports.
		/// </summary>
		int MinimumFontSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getMinimumFontSize' and count(parameter)=0]"
			[Register ("getMinimumFontSize", "()I", "GetGetMinimumFontSizeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setMinimumFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMinimumFontSize", "(I)V", "GetSetMinimumFontSize_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a second minimum-size int, on its own Java pair, getMinimumLogicalFontSize and
		/// setMinimumLogicalFontSize. Writing it does not update MinimumFontSize in this layer.
		/// </summary>
		int MinimumLogicalFontSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getMinimumLogicalFontSize' and count(parameter)=0]"
			[Register ("getMinimumLogicalFontSize", "()I", "GetGetMinimumLogicalFontSizeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setMinimumLogicalFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMinimumLogicalFontSize", "(I)V", "GetSetMinimumLogicalFontSize_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Only getMixedContentMode is registered, so this property has a getter only. Assigning to
		/// it in C# does not compile, and a C# class implementing the interface supplies just the
		/// get accessor. The interface offers no way to set this value.
		/// </summary>
		int MixedContentMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getMixedContentMode' and count(parameter)=0]"
			[Register ("getMixedContentMode", "()I", "GetGetMixedContentModeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// This is a bool pair bound to getNavDump and setNavDump. Its name is used as it stands,
		/// and the binding adds nothing beyond passing the boolean across.
		/// </summary>
		bool NavDump {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getNavDump' and count(parameter)=0]"
			[Register ("getNavDump", "()Z", "GetGetNavDumpHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setNavDump' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setNavDump", "(Z)V", "GetSetNavDump_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The descriptor ends in IX5WebSettings$PluginState;, so the value is a Java object of the
		/// nested PluginState class, seen in C# as X5WebSettingsPluginState. This is distinct from
		/// the bool PluginsEnabled and from the SetPluginEnabled method.
		/// </summary>
		X5WebSettingsPluginState PluginState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getPluginState' and count(parameter)=0]"
			[Register ("getPluginState", "()Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$PluginState;", "GetGetPluginStateHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setPluginState' and count(parameter)=1 and parameter[1][@type='com.tencent.zenritro.export.external.interfaces.IX5WebSettings.PluginState']]"
			[Register ("setPluginState", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$PluginState;)V", "GetSetPluginState_Lcom_tencent_zenritro_export_external_interfaces_IX5WebSettings_PluginState_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The property binds getPluginsEnabled and setPluginsEnabled. The method SetPluginEnabled
		/// near the end, without the s, binds a different Java method, setPluginEnabled. Both take
		/// a boolean, and nothing here keeps the two in step.
		/// </summary>
		bool PluginsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getPluginsEnabled' and count(parameter)=0]"
			[Register ("getPluginsEnabled", "()Z", "GetGetPluginsEnabledHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setPluginsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPluginsEnabled", "(Z)V", "GetSetPluginsEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This string pair has both accessors, so a path written here can be read back through
		/// getPluginsPath. The stored text is whatever the Java object holds. This layer neither
		/// stores nor adjusts it.
		/// </summary>
		string PluginsPath {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getPluginsPath' and count(parameter)=0]"
			[Register ("getPluginsPath", "()Ljava/lang/String;", "GetGetPluginsPathHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setPluginsPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPluginsPath", "(Ljava/lang/String;)V", "GetSetPluginsPath_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is another font-family string, bound to getSansSerifFontFamily and
		/// setSansSerifFontFamily. Its connector suffix _Ljava_lang_String_ comes from the same
		/// underscore spelling of the String descriptor used by the other five family properties.
		/// </summary>
		string SansSerifFontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getSansSerifFontFamily' and count(parameter)=0]"
			[Register ("getSansSerifFontFamily", "()Ljava/lang/String;", "GetGetSansSerifFontFamilyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setSansSerifFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSansSerifFontFamily", "(Ljava/lang/String;)V", "GetSetSansSerifFontFamily_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a bool pair with its own Java methods, unrelated in this interface to
		/// SavePassword. Each write is a separate JNI call, so setting both takes two calls in
		/// whatever order the caller chooses.
		/// </summary>
		bool SaveFormData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getSaveFormData' and count(parameter)=0]"
			[Register ("getSaveFormData", "()Z", "GetGetSaveFormDataHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setSaveFormData' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSaveFormData", "(Z)V", "GetSetSaveFormData_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a bool getter and setter on getSavePassword and setSavePassword. As with every
		/// property here, the value lives on the Java object and is fetched again on each read.
		/// </summary>
		bool SavePassword {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getSavePassword' and count(parameter)=0]"
			[Register ("getSavePassword", "()Z", "GetGetSavePasswordHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setSavePassword' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSavePassword", "(Z)V", "GetSetSavePassword_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This string pair on getSerifFontFamily and setSerifFontFamily has the same shape as the
		/// other font families. Changing one family does not touch the others through this
		/// interface.
		/// </summary>
		string SerifFontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getSerifFontFamily' and count(parameter)=0]"
			[Register ("getSerifFontFamily", "()Ljava/lang/String;", "GetGetSerifFontFamilyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setSerifFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSerifFontFamily", "(Ljava/lang/String;)V", "GetSetSerifFontFamily_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is the last of the six font-family strings, bound to getStandardFontFamily and
		/// setStandardFontFamily with the same String descriptors and connector naming as the rest.
		/// </summary>
		string StandardFontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getStandardFontFamily' and count(parameter)=0]"
			[Register ("getStandardFontFamily", "()Ljava/lang/String;", "GetGetStandardFontFamilyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setStandardFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setStandardFontFamily", "(Ljava/lang/String;)V", "GetSetStandardFontFamily_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The value is an object of the nested Java class TextSize, seen in C# as
		/// X5WebSettingsTextSize. TextZoom below is a separate int pair. The interface keeps the
		/// two apart, so writing one does not change the other in C#.
		/// </summary>
		X5WebSettingsTextSize TextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getTextSize' and count(parameter)=0]"
			[Register ("getTextSize", "()Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$TextSize;", "GetGetTextSizeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setTextSize' and count(parameter)=1 and parameter[1][@type='com.tencent.zenritro.export.external.interfaces.IX5WebSettings.TextSize']]"
			[Register ("setTextSize", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$TextSize;)V", "GetSetTextSize_Lcom_tencent_zenritro_export_external_interfaces_IX5WebSettings_TextSize_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is an int passed unchanged through (I)V. For example, writing 150 sends 150 to
		/// setTextZoom and writing 0 sends 0. No range is checked here, and which values take
		/// effect is settled by the Java object.
		/// </summary>
		int TextZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getTextZoom' and count(parameter)=0]"
			[Register ("getTextZoom", "()I", "GetGetTextZoomHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setTextZoom' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextZoom", "(I)V", "GetSetTextZoom_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The longest name shows the connector rule at work. The getter handler is GetGet plus the
		/// Java-style name plus Handler. The setter adds _Z for its boolean parameter, giving
		/// GetSetUseWebViewBackgroundForOverscrollBackground_ZHandler.
		/// </summary>
		bool UseWebViewBackgroundForOverscrollBackground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getUseWebViewBackgroundForOverscrollBackground' and count(parameter)=0]"
			[Register ("getUseWebViewBackgroundForOverscrollBackground", "()Z", "GetGetUseWebViewBackgroundForOverscrollBackgroundHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setUseWebViewBackgroundForOverscrollBackground' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseWebViewBackgroundForOverscrollBackground", "(Z)V", "GetSetUseWebViewBackgroundForOverscrollBackground_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a bool pair on getUseWideViewPort and setUseWideViewPort, carried across JNI as
		/// a jboolean. Like the other layout switches, it is set independently here, and any effect
		/// on layout is decided by the Java side.
		/// </summary>
		bool UseWideViewPort {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getUseWideViewPort' and count(parameter)=0]"
			[Register ("getUseWideViewPort", "()Z", "GetGetUseWideViewPortHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setUseWideViewPort' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseWideViewPort", "(Z)V", "GetSetUseWideViewPort_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The property setter binds the one-argument setUserAgent with (Ljava/lang/String;)V. The
		/// SetUserAgent(string, bool) method near the end binds the two-argument overload
		/// (Ljava/lang/String;Z)V. JNI tells the overloads apart by descriptor, and the connectors
		/// tell them apart by the extra Z in the suffix.
		/// </summary>
		string UserAgent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getUserAgent' and count(parameter)=0]"
			[Register ("getUserAgent", "()Ljava/lang/String;", "GetGetUserAgentHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setUserAgent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserAgent", "(Ljava/lang/String;)V", "GetSetUserAgent_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// This is a separate Java pair, getUserAgentString and setUserAgentString, and this layer
		/// does not link it to UserAgent. The methods after it take parameters named p0 and p1 in
		/// Java order. SetAppCacheMaxSize uses descriptor J, a 64-bit Java long that maps to C#
		/// long, so values above int.MaxValue pass whole.
		/// </summary>
		string UserAgentString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='getUserAgentString' and count(parameter)=0]"
			[Register ("getUserAgentString", "()Ljava/lang/String;", "GetGetUserAgentStringHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setUserAgentString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserAgentString", "(Ljava/lang/String;)V", "GetSetUserAgentString_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='enableSmoothTransition' and count(parameter)=0]"
		[Register ("enableSmoothTransition", "()Z", "GetEnableSmoothTransitionHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		bool EnableSmoothTransition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAllowFileAccessFromFileURLs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAllowFileAccessFromFileURLs", "(Z)V", "GetSetAllowFileAccessFromFileURLs_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetAllowFileAccessFromFileURLs (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAllowUniversalAccessFromFileURLs' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAllowUniversalAccessFromFileURLs", "(Z)V", "GetSetAllowUniversalAccessFromFileURLs_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetAllowUniversalAccessFromFileURLs (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAppCacheEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAppCacheEnabled", "(Z)V", "GetSetAppCacheEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetAppCacheEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAppCacheMaxSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setAppCacheMaxSize", "(J)V", "GetSetAppCacheMaxSize_JHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetAppCacheMaxSize (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setAppCachePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppCachePath", "(Ljava/lang/String;)V", "GetSetAppCachePath_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetAppCachePath (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setDefaultDatabasePath' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDefaultDatabasePath", "(Z)V", "GetSetDefaultDatabasePath_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetDefaultDatabasePath (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setEnableSmoothTransition' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableSmoothTransition", "(Z)V", "GetSetEnableSmoothTransition_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetEnableSmoothTransition (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setGeolocationDatabasePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setGeolocationDatabasePath", "(Ljava/lang/String;)V", "GetSetGeolocationDatabasePath_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetGeolocationDatabasePath (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setGeolocationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setGeolocationEnabled", "(Z)V", "GetSetGeolocationEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetGeolocationEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setNeedInitialFocus' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setNeedInitialFocus", "(Z)V", "GetSetNeedInitialFocus_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetNeedInitialFocus (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setPluginEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPluginEnabled", "(Z)V", "GetSetPluginEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetPluginEnabled (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setRenderPriority' and count(parameter)=1 and parameter[1][@type='com.tencent.zenritro.export.external.interfaces.IX5WebSettings.RenderPriority']]"
		[Register ("setRenderPriority", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebSettings$RenderPriority;)V", "GetSetRenderPriority_Lcom_tencent_zenritro_export_external_interfaces_IX5WebSettings_RenderPriority_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetRenderPriority (X5WebSettingsRenderPriority p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setSupportMultipleWindows' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSupportMultipleWindows", "(Z)V", "GetSetSupportMultipleWindows_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetSupportMultipleWindows (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setSupportZoom' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSupportZoom", "(Z)V", "GetSetSupportZoom_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetSupportZoom (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='setUserAgent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("setUserAgent", "(Ljava/lang/String;Z)V", "GetSetUserAgent_Ljava_lang_String_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		void SetUserAgent (string p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='supportMultipleWindows' and count(parameter)=0]"
		[Register ("supportMultipleWindows", "()Z", "GetSupportMultipleWindowsHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		bool SupportMultipleWindows ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.interfaces']/interface[@name='IX5WebSettings']/method[@name='supportZoom' and count(parameter)=0]"
		[Register ("supportZoom", "()Z", "GetSupportZoomHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebSettingsInvoker, TBSSDK.Binding.Android")]
		bool SupportZoom ();
	}
}
