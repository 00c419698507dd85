// Stand-in for the java.* classes of the Android platform (Mono.Android) the app calls, host side.
// A Java class names a managed type; reflection finds no vendor-only fields or methods (null);
// values converted to Java objects keep the managed value.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public partial class Object
	{
		public Class Class => Class.FromType (GetType ());

		public static implicit operator Object (int value) => new Value { value = value };

		public static implicit operator Object (Object [] value) => new Value { value = value };

		sealed class Value : Object
		{
			internal object value;

			public override string ToString () => value is Object [] array ? string.Join (", ", (object []) array) : value.ToString ();
		}
	}

	public partial class Class
	{
		Class () { }

		internal Type Type { get; private set; }

		public static Class FromType (Type type) => new Class { Type = type };

		/// <summary>
		/// Any name gives null in this stub, where Java's Class.forName throws
		/// ClassNotFoundException for a class it cannot load.
		/// </summary>
		public static Class ForName (string className) => null;

		/// <summary>
		/// Gives null for every name, unlike Java's getField and getDeclaredField, which throw
		/// NoSuchFieldException when no such field exists.
		/// </summary>
		public Reflect.Field GetField (string name) => null;

		public Reflect.Field GetDeclaredField (string name) => null;

		/// <summary>
		/// Gives null for every name, where Java's getMethod throws NoSuchMethodException.
		/// </summary>
		public Reflect.Method GetMethod (string name, params Class [] parameterTypes) => null;
	}

	public partial class Integer
	{
		public static Class Type => Class.FromType (typeof (int));
	}
}

namespace Java.Lang.Reflect
{
	public class Field : Java.Lang.Object
	{
		public bool Accessible { get; set; }
		public int GetInt (Java.Lang.Object obj) => 0;
		public void SetInt (Java.Lang.Object obj, int value) { }
	}

	public class Method : Java.Lang.Object
	{
		public Java.Lang.Object Invoke (Java.Lang.Object receiver, params Java.Lang.Object [] args) => null;
	}
}

namespace Java.Util
{
	public class ArrayList : Java.Lang.Object
	{
		readonly List<Java.Lang.Object> items = new List<Java.Lang.Object> ();

		public bool Add (Java.Lang.Object item) { items.Add (item); return true; }
		public int Size () => items.Count;
		public Java.Lang.Object Get (int index) => items [index];
	}

	public class UUID : Java.Lang.Object
	{
		readonly Guid value = Guid.NewGuid ();

		public static UUID RandomUUID () => new UUID ();

		public override string ToString () => value.ToString ();
	}
}

namespace Java.IO
{
	public partial class File
	{
		public File (string pathname) { AbsolutePath = pathname; }

		public string AbsolutePath { get; }
	}
}

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute (string name) { Name = name; }

		public string Name { get; }
	}
}

namespace Org.Json
{
	public partial class JSONObject
	{
		readonly System.Text.Json.Nodes.JsonObject json;

		public JSONObject () { json = new System.Text.Json.Nodes.JsonObject (); }
		public JSONObject (string json) { this.json = System.Text.Json.Nodes.JsonNode.Parse (json).AsObject (); }

		public JSONObject Put (string name, string value) { json [name] = value; return this; }
		public JSONObject Put (string name, JSONObject value) { json [name] = value.json.DeepClone (); return this; }
		public int GetInt (string name) => (int) json [name];
		public string GetString (string name) => json [name] is System.Text.Json.Nodes.JsonValue value && value.TryGetValue (out string text) ? text : json [name].ToJsonString ();
		public string OptString (string name) => OptString (name, "");
		public string OptString (string name, string fallback) => json [name] == null ? fallback : GetString (name);

		public override string ToString () => json.ToJsonString ();
	}
}
