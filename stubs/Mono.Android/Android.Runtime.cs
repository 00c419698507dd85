// Stand-in for Android.Runtime of the Android platform (Mono.Android): there is no JVM behind it.
// JNI calls do nothing and return default values; new objects, strings and arrays get a new handle,
// and a handle given to a managed object leads back to it.
using System;
using System.Collections.Generic;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
	public partial class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; set; }

		public string Connector { get; set; }

		public bool DoNotGenerateAcw { get; set; }
	}

	public partial interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	public partial class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public partial struct JValue
	{
		long value;

		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (int value) { this.value = value; }
		public JValue (bool value) { this.value = value ? 1 : 0; }
		public JValue (long value) { this.value = value; }
	}

	public static partial class JNINativeWrapper
	{
		/// <summary>
		/// Gives back the delegate itself, where Mono.Android wraps it so that a managed exception
		/// is handled before it can cross into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static partial class JNIEnv
	{
		static long lastHandle;
		static readonly Dictionary<IntPtr, WeakReference<object>> values = new Dictionary<IntPtr, WeakReference<object>> ();

		internal static IntPtr NewHandle ()
		{
			return new IntPtr (Interlocked.Increment (ref lastHandle));
		}

		internal static IntPtr NewHandle (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = NewHandle ();
			Register (handle, value);
			return handle;
		}

		internal static void Register (IntPtr handle, object value)
		{
			lock (values)
				values [handle] = new WeakReference<object> (value);
		}

		internal static void Unregister (IntPtr handle)
		{
			lock (values)
				values.Remove (handle);
		}

		internal static object Lookup (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (values) {
				if (!values.TryGetValue (handle, out var reference) || !reference.TryGetTarget (out var value))
					return null;
				if (transfer != JniHandleOwnership.DoNotTransfer && !(value is Java.Lang.Object))
					values.Remove (handle);
				return value;
			}
		}

		public static IntPtr NewString (string text) => NewHandle (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer) => Lookup (value, transfer) as string;

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (!(Lookup (handle, JniHandleOwnership.DoNotTransfer) is Java.Lang.Object))
				Unregister (handle);
		}

		/// <summary>
		/// The same handle comes back, where JNI makes a new global reference with its own handle,
		/// so a DeleteGlobalRef here frees nothing.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;

		public static void DeleteGlobalRef (IntPtr handle)
		{
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr GetObjectClass (IntPtr handle) => default;

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => default;

		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => default;

		public static string GetClassNameFromInstance (IntPtr handle) => default;

		public static unsafe void CallVoidMethod (IntPtr handle, IntPtr methodId)
		{
		}

		public static unsafe void CallVoidMethod (IntPtr handle, IntPtr methodId, JValue* parameters)
		{
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId, JValue* parameters) => default;

		public static IntPtr NewArray<T> (T [] array) => NewHandle (array);

		public static Array GetArray (IntPtr arrayPtr, JniHandleOwnership transfer, Type elementType) => Lookup (arrayPtr, transfer) as Array;

		/// <summary>
		/// Copies nothing in either direction, so the destination keeps its values, where
		/// Mono.Android copies the elements across.
		/// </summary>
		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
		}

		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
		}
	}

	public partial class JavaList<T> : Java.Lang.Object
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle, transfer) as IList<T>;

		public static IntPtr ToLocalJniHandle (IList<T> items) => JNIEnv.NewHandle (items);
	}

	public partial class JavaDictionary<K, V> : Java.Lang.Object
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle, transfer) as IDictionary<K, V>;

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => JNIEnv.NewHandle (dictionary);
	}
}
