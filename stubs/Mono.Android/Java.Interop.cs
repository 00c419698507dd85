// Stand-in for the Java.Interop part of the Android platform (Mono.Android): there is no JVM behind it.
// Member invocations do nothing and return default values, unless a stand-in SDK has given what the
// Java side of that method does (JniPeerMembers.JavaMethods); creating an instance hands out a new handle.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
	public partial interface IJavaPeerable : IDisposable
	{
		JniPeerMembers JniPeerMembers { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public partial class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}

	public partial struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public partial struct JniArgumentValue
	{
		long value;

		public JniArgumentValue (IntPtr value) { this.value = (long) value; }
		public JniArgumentValue (int value) { this.value = value; }
		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; }
		public JniArgumentValue (long value) { this.value = value; }

		/// <summary>The handle an object or string argument was passed as.</summary>
		public IntPtr Handle => (IntPtr) value;
	}

	public partial class JniType
	{
		public JniType (string name)
		{
			Name = name;
			// Hands out a fresh handle for any name without looking anything up, where
			// Mono.Android finds the Java class of that name.
			PeerReference = new JniObjectReference (JNIEnv.NewHandle ());
		}

		public string Name { get; }

		public JniObjectReference PeerReference { get; }
	}

	public partial class JniPeerMembers
	{
		/// <summary>The Java side of a bound instance method, as a stand-in SDK plays it: returns the result's handle.</summary>
		public unsafe delegate IntPtr JavaMethod (IJavaPeerable self, JniArgumentValue* parameters);

		/// <summary>What stand-in SDKs do on the Java side, by "java/type/Name.method.(signature)".</summary>
		public static readonly Dictionary<string, JavaMethod> JavaMethods = new Dictionary<string, JavaMethod> ();

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods ();
			StaticMethods = new JniStaticMethods ();
			InstanceFields = new JniInstanceFields ();
		}

		public string JniPeerTypeName { get; }

		public Type ManagedPeerType { get; }

		public JniType JniPeerType { get; }

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniInstanceFields InstanceFields { get; }

		public sealed partial class JniInstanceMethods
		{
			/// <summary>
			/// No Java constructor runs here: a new handle comes back and FinishCreateInstance does
			/// nothing, where Mono.Android creates and constructs the Java object.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JNIEnv.NewHandle ());
			}

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				InvokeJavaSide (encodedMember, self, parameters);
			}

			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return new JniObjectReference (InvokeJavaSide (encodedMember, self, parameters));
			}

			static unsafe IntPtr InvokeJavaSide (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				JavaMethods.TryGetValue (self.JniPeerMembers.JniPeerTypeName + "." + encodedMember, out var method) ? method (self, parameters) : IntPtr.Zero;

			/// <summary>
			/// Int32 and Boolean calls, like every static call and field read, return 0, false or a
			/// zero reference and never consult JavaMethods, and field writes are dropped;
			/// Mono.Android calls into Java for each.
			/// </summary>
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return default;
			}

			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return default;
			}
		}

		public sealed partial class JniStaticMethods
		{
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return default;
			}

			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return default;
			}

			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters)
			{
				return default;
			}
		}

		public sealed partial class JniInstanceFields
		{
			public long GetInt64Value (string encodedMember, IJavaPeerable self) => default;
			public int GetInt32Value (string encodedMember, IJavaPeerable self) => default;
			public double GetDoubleValue (string encodedMember, IJavaPeerable self) => default;
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;

			public void SetValue (string encodedMember, IJavaPeerable self, long value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, int value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, double value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}
	}
}
