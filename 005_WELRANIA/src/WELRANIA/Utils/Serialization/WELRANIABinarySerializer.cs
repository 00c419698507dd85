/*
 * Turns an object graph into bytes and back through two mirrored recursions. Serialize sends the
 * root through WriteValue, which tags each value and passes types to WriteType and primitives to
 * WritePrimitive. Deserialize loads the string table into a fresh pool and then runs ReadValue,
 * whose branches undo those steps in the same order. The pool made for each call is the state both
 * sides share: when writing it collects names and numbers reference objects, and when reading it
 * gives the names back and must number the recreated objects the same way, so each place that
 * pools an object on one side has a twin on the other. Type lookups by name and member lists per
 * type are kept in static caches that every call reuses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace WELRANIA.Utils.Serialization
{
    /// <summary>
    /// Writes an object graph as binary and reads it back.
    /// Layout: the string table (as StringAndObjectPool writes it: a UInt16 count, then each string
    /// with its UInt16 index) followed by one value. Every value starts with a ValueKind byte.
    /// Type names and member names are written as string table indexes; plain strings are written
    /// in place. A type is written as its name index, then, for a generic type, its type arguments;
    /// an array type is the name "[]" followed by its element type.
    /// Reference types other than strings are pooled in the order they are met, so an object met
    /// again (a shared reference or a cycle) is written as Reference and its pool index.
    /// [WELRANIASerializable] types are written under their ClassNameOverride or full name, then a
    /// UInt16 member count and for each member its name index and value; members are found again
    /// by name, so [WELRANIABackwardCompatibilityDataMember] members are read but not written and
    /// names no longer known are skipped. IRDNTBinary types write and read their own data.
    /// </summary>
    public static class WELRANIABinarySerializer
    {
        /// <summary>
        /// Each kind is stored as its position in this list (Null is 0, Reference 1 and so on), so
        /// a new kind must go at the end or data already written will be read as other kinds.
        /// </summary>
        private enum ValueKind : byte
        {
            Null, Reference, String, Boolean, Byte, SByte, Char, Int16, UInt16, Int32, UInt32,
            Int64, UInt64, Single, Double, Decimal, DateTime, TimeSpan, Guid, Enum, Binary,
            Object, Array, List,
        }

        /// <summary>
        /// Written where a type name would go to say that an element type follows; ReadType checks
        /// for it before any type lookup.
        /// </summary>
        private const string ArrayTypeName = "[]";

        /// <summary>
        /// Asked for a type by its written name when no ClassNameOverride matches that name.
        /// </summary>
        private static readonly IRDNTTypeResolver typeResolver = new WELRANIAGenericTypeResolver();

        /// <summary>
        /// Matched on the exact runtime type, so an enum never lands here even when its underlying
        /// type is listed; enums take their own branch in WriteValue.
        /// </summary>
        private static readonly Dictionary<Type, ValueKind> primitiveKinds = new Dictionary<Type, ValueKind>()
        {
            { typeof(bool), ValueKind.Boolean }, { typeof(byte), ValueKind.Byte }, { typeof(sbyte), ValueKind.SByte },
            { typeof(char), ValueKind.Char }, { typeof(short), ValueKind.Int16 }, { typeof(ushort), ValueKind.UInt16 },
            { typeof(int), ValueKind.Int32 }, { typeof(uint), ValueKind.UInt32 }, { typeof(long), ValueKind.Int64 },
            { typeof(ulong), ValueKind.UInt64 }, { typeof(float), ValueKind.Single }, { typeof(double), ValueKind.Double },
            { typeof(decimal), ValueKind.Decimal }, { typeof(DateTime), ValueKind.DateTime },
            { typeof(TimeSpan), ValueKind.TimeSpan }, { typeof(Guid), ValueKind.Guid },
        };

        /// <summary>
        /// Both caches are filled lazily and shared by every call and thread; each is locked on
        /// itself only while it is read or stored into, not while a type or member list is being
        /// worked out.
        /// </summary>
        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        private static readonly Dictionary<Type, Dictionary<string, DataMember>> memberCache = new Dictionary<Type, Dictionary<string, DataMember>>();

        /// <summary>
        /// A field or property that takes part in the format; Written false marks a
        /// backward-compatibility member, which is only read back and never written.
        /// </summary>
        private class DataMember
        {
            public MemberInfo Member;
            public bool Written;

            public object GetValue(object obj)
            {
                // GetMembers puts only fields and properties in a DataMember, so anything that is
                // not a field can be cast to PropertyInfo.
                return Member is FieldInfo f ? f.GetValue(obj) : ((PropertyInfo)Member).GetValue(obj);
            }

            public void SetValue(object obj, object value)
            {
                // For a struct, obj is a box, and setting a field changes that box in place; that
                // box is what ReadObject returns.
                if (Member is FieldInfo f)
                    f.SetValue(obj, value);
                else
                    ((PropertyInfo)Member).SetValue(obj, value);
            }
        }

        #region Public interface

        /// <summary>
        /// The whole output is built in memory and then written to s in two writes; s is not
        /// flushed or closed.
        /// </summary>
        public static void Serialize(object obj, Stream s)
        {
            // Holds the string table and the reference numbering for this one call only.
            var pool = new StringAndObjectPool();
            // The body is written into memory first because names go into the pool's string table
            // while it is written, yet the table must come first in the output.
            using (var body = new MemoryStream())
            {
                // leaveOpen keeps body usable after the writer is disposed, which flushes it.
                using (var bw = new BinaryWriter(body, Encoding.UTF8, true))
                {
                    WriteValue(bw, obj, pool);
                }

                using (var table = pool.GetStringTableData())
                {
                    // Only the first Length bytes of the buffer are data; the rest is spare
                    // capacity.
                    s.Write(table.GetBuffer(), 0, (int)table.Length);
                }
                s.Write(body.GetBuffer(), 0, (int)body.Length);
            }
        }

        public static byte[] SerializeToBytes(object obj)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(obj, ms);
                // ToArray copies only the written bytes, not the buffer's spare capacity.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads exactly the bytes Serialize wrote, from the current position of s, and leaves s
        /// open at the end of them.
        /// </summary>
        public static object Deserialize(Stream s)
        {
            var pool = new StringAndObjectPool();
            // leaveOpen true stops the disposal of the reader from closing s.
            using (var br = new BinaryReader(s, Encoding.UTF8, true))
            {
                // Must come before any value, because type and member names in the body are only
                // indexes into this table.
                pool.ReadStringTable(br);
                return ReadValue(br, pool);
            }
        }

        public static object Deserialize(byte[] data)
        {
            // A read-only stream over the array itself; the data is not copied.
            return Deserialize(new MemoryStream(data, false));
        }

        public static T Deserialize<T>(Stream s)
        {
            // Throws InvalidCastException if the stored value has another type, and
            // NullReferenceException if it is null and T is a value type.
            return (T)Deserialize(s);
        }

        #endregion

        #region Writing

        /// <summary>
        /// Writes a kind byte and then that kind's data, recursing into members and elements. The
        /// tests run in a fixed order: a string is caught before the pooling step, so it is written
        /// in full at every occurrence, and a boxed struct never reaches the pool.
        /// </summary>
        private static void WriteValue(BinaryWriter bw, object value, StringAndObjectPool pool)
        {
            if (value == null)
            {
                bw.Write((byte)ValueKind.Null);
                return;
            }

            if (value is string str)
            {
                bw.Write((byte)ValueKind.String);
                bw.Write(str);
                return;
            }

            Type type = value.GetType();
            if (primitiveKinds.TryGetValue(type, out ValueKind kind))
            {
                bw.Write((byte)kind);
                WritePrimitive(bw, kind, value);
                return;
            }

            if (type.IsEnum)
            {
                bw.Write((byte)ValueKind.Enum);
                WriteType(bw, type, pool);
                // Convert.ToInt64 would overflow on a ulong-based enum value above long.MaxValue,
                // so such values are reinterpreted bit for bit: ulong.MaxValue is stored as -1.
                bw.Write(Enum.GetUnderlyingType(type) == typeof(ulong) ? unchecked((long)Convert.ToUInt64(value)) : Convert.ToInt64(value));
                return;
            }

            // Only reference types are numbered; a struct has no identity, so a boxed struct met
            // twice is written twice.
            if (!type.IsValueType)
            {
                // A negative index means the object has not been met yet.
                int index = pool.GetObjectIndex(value);
                if (index >= 0)
                {
                    bw.Write((byte)ValueKind.Reference);
                    bw.Write(index);
                    return;
                }
                // Numbered before its content is written, so a path back to it becomes a
                // Reference; the reader pools at the same point, which keeps both numberings
                // equal. Example: a marked node whose Next field points to itself is written as
                // Object, its type, a count, and for Next only Reference and its own index.
                pool.AddObject(value);
            }

            if (value is IRDNTBinary binary)
            {
                bw.Write((byte)ValueKind.Binary);
                WriteType(bw, type, pool);
                // Only the writer is passed, not the pool, so an IRDNTBinary type writes its data
                // without the string table or the reference numbering.
                binary.WriteObjectData(bw);
            }
            else if (IsSerializableType(type))
            {
                bw.Write((byte)ValueKind.Object);
                WriteType(bw, type, pool);
                // Backward-compatibility members are left out. The order follows the member
                // dictionary, which the reader does not rely on because it matches members by
                // name.
                var members = GetMembers(type).Values.Where(m => m.Written).ToList();
                bw.Write((ushort)members.Count);
                foreach (var member in members)
                {
                    bw.Write(pool.GetIndex(member.Member.Name));
                    WriteValue(bw, member.GetValue(value), pool);
                }
            }
            else if (value is Array array && type.IsSZArray)
            {
                // Only one-dimensional, zero-based arrays come here; any other array also fails
                // the list test below, so it ends at the exception.
                bw.Write((byte)ValueKind.Array);
                // The element type, not the array type, is written, because the reader builds the
                // array from it and the length. For example, new int[] {1, 2} gives Array, the
                // index of System.Int32, the length 2, then 1 and 2, each after its own Int32 kind
                // byte.
                WriteType(bw, type.GetElementType(), pool);
                bw.Write(array.Length);
                foreach (var item in array)
                    WriteValue(bw, item, pool);
            }
            else if (value is IList list && !type.IsArray)
            {
                bw.Write((byte)ValueKind.List);
                // The whole list type is written, generic arguments included, so the reader can
                // create the same list type and fill it with Add.
                WriteType(bw, type, pool);
                bw.Write(list.Count);
                foreach (var item in list)
                    WriteValue(bw, item, pool);
            }
            else
            {
                throw new BinarySerializationException(string.Format("Type {0} cannot be serialized: it is not [WELRANIASerializable], IRDNTBinary, an array or a list.", type.FullName));
            }
        }

        private static void WritePrimitive(BinaryWriter bw, ValueKind kind, object value)
        {
            // There is no default case: WriteValue only passes kinds taken from primitiveKinds,
            // and each of them is handled below.
            switch (kind)
            {
                case ValueKind.Boolean: bw.Write((bool)value); break;
                case ValueKind.Byte: bw.Write((byte)value); break;
                case ValueKind.SByte: bw.Write((sbyte)value); break;
                // Written as a UInt16 because BinaryReader.ReadChar may read ahead of the char.
                case ValueKind.Char: bw.Write((ushort)(char)value); break;
                case ValueKind.Int16: bw.Write((short)value); break;
                case ValueKind.UInt16: bw.Write((ushort)value); break;
                case ValueKind.Int32: bw.Write((int)value); break;
                case ValueKind.UInt32: bw.Write((uint)value); break;
                case ValueKind.Int64: bw.Write((long)value); break;
                case ValueKind.UInt64: bw.Write((ulong)value); break;
                case ValueKind.Single: bw.Write((float)value); break;
                case ValueKind.Double: bw.Write((double)value); break;
                case ValueKind.Decimal: bw.Write((decimal)value); break;
                // ToBinary keeps the DateTimeKind, which FromBinary restores when reading.
                case ValueKind.DateTime: bw.Write(((DateTime)value).ToBinary()); break;
                case ValueKind.TimeSpan: bw.Write(((TimeSpan)value).Ticks); break;
                // ToByteArray gives 16 bytes, the count that ReadPrimitive reads back.
                case ValueKind.Guid: bw.Write(((Guid)value).ToByteArray()); break;
            }
        }

        /// <summary>
        /// Writes name indexes in prefix order. For example, Dictionary&lt;string, int[]&gt; gives
        /// the indexes of System.Collections.Generic.Dictionary`2, System.String, "[]" and
        /// System.Int32.
        /// </summary>
        private static void WriteType(BinaryWriter bw, Type type, StringAndObjectPool pool)
        {
            if (type.IsArray)
            {
                bw.Write(pool.GetIndex(ArrayTypeName));
                WriteType(bw, type.GetElementType(), pool);
                return;
            }

            Type definition = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
            // Looked up on the generic definition without inheritance, as FindOverriddenType
            // looks, so only a type's own attribute renames it.
            var attribute = definition.GetCustomAttribute<WELRANIASerializableAttribute>(false);
            bw.Write(pool.GetIndex(attribute?.ClassNameOverride ?? definition.FullName));
            if (type.IsGenericType)
            {
                foreach (var argument in type.GetGenericArguments())
                    WriteType(bw, argument, pool);
            }
        }

        #endregion

        #region Reading

        private static object ReadValue(BinaryReader br, StringAndObjectPool pool)
        {
            // An unknown byte goes through the default branch to ReadPrimitive, which throws.
            var kind = (ValueKind)br.ReadByte();
            switch (kind)
            {
                case ValueKind.Null:
                    return null;
                case ValueKind.Reference:
                    {
                        int index = br.ReadInt32();
                        // A reference can only point to an object that is already pooled: one met
                        // earlier in the stream, or one still being filled, as in a cycle.
                        object obj = pool.GetObject(index, out bool hasEntry);
                        if (!hasEntry)
                            throw new BinarySerializationException(string.Format("Reference to unknown object index {0}.", index));
                        return obj;
                    }
                case ValueKind.String:
                    return br.ReadString();
                case ValueKind.Enum:
                    {
                        Type type = ReadType(br, pool);
                        long raw = br.ReadInt64();
                        if (!type.IsEnum)
                            throw new BinarySerializationException(string.Format("Type {0} is not an enum.", type.FullName));
                        // Enum.ToObject turns the stored Int64 back into a value of the enum type.
                        return Enum.ToObject(type, raw);
                    }
                case ValueKind.Binary:
                    {
                        Type type = ReadType(br, pool);
                        if (!typeof(IRDNTBinary).IsAssignableFrom(type))
                            throw new BinarySerializationException(string.Format("Type {0} is not IRDNTBinary.", type.FullName));
                        // A struct is filled in its box, which is what is returned.
                        var obj = (IRDNTBinary)CreateInstance(type);
                        // Structs are not pooled, matching WriteValue, which numbers only
                        // reference types.
                        if (!type.IsValueType)
                            pool.AddObject(obj);
                        obj.ReadObjectData(br);
                        return obj;
                    }
                case ValueKind.Object:
                    // ReadType must run first, because it consumes the type the writer put between
                    // the kind byte and the member count.
                    return ReadObject(br, pool, ReadType(br, pool));
                case ValueKind.Array:
                    {
                        Type elementType = ReadType(br, pool);
                        // ReadCount rejects a negative length before Array.CreateInstance sees it.
                        var array = Array.CreateInstance(elementType, ReadCount(br));
                        // Pooled before its elements are read, as the writer numbered it before
                        // writing them, so an element that refers back to the array gets this
                        // instance.
                        pool.AddObject(array);
                        for (int i = 0; i < array.Length; i++)
                            array.SetValue(ReadValue(br, pool), i);
                        return array;
                    }
                case ValueKind.List:
                    {
                        Type type = ReadType(br, pool);
                        if (!typeof(IList).IsAssignableFrom(type))
                            throw new BinarySerializationException(string.Format("Type {0} is not a list.", type.FullName));
                        var list = (IList)CreateInstance(type);
                        // Pooled before its items for the same reason as arrays.
                        pool.AddObject(list);
                        int count = ReadCount(br);
                        for (int i = 0; i < count; i++)
                            list.Add(ReadValue(br, pool));
                        return list;
                    }
                default:
                    // Every non-primitive kind is handled above, so only primitive kinds or
                    // unknown bytes get here.
                    return ReadPrimitive(br, kind);
            }
        }

        private static object ReadPrimitive(BinaryReader br, ValueKind kind)
        {
            switch (kind)
            {
                case ValueKind.Boolean: return br.ReadBoolean();
                case ValueKind.Byte: return br.ReadByte();
                case ValueKind.SByte: return br.ReadSByte();
                case ValueKind.Char: return (char)br.ReadUInt16();
                case ValueKind.Int16: return br.ReadInt16();
                case ValueKind.UInt16: return br.ReadUInt16();
                case ValueKind.Int32: return br.ReadInt32();
                case ValueKind.UInt32: return br.ReadUInt32();
                case ValueKind.Int64: return br.ReadInt64();
                case ValueKind.UInt64: return br.ReadUInt64();
                case ValueKind.Single: return br.ReadSingle();
                case ValueKind.Double: return br.ReadDouble();
                case ValueKind.Decimal: return br.ReadDecimal();
                case ValueKind.DateTime: return DateTime.FromBinary(br.ReadInt64());
                case ValueKind.TimeSpan: return new TimeSpan(br.ReadInt64());
                case ValueKind.Guid: return new Guid(br.ReadBytes(16));
                default:
                    throw new BinarySerializationException(string.Format("Unknown value kind {0}.", (byte)kind));
            }
        }

        private static object ReadObject(BinaryReader br, StringAndObjectPool pool, Type type)
        {
            // Uses the same inherited attribute test the writer used to choose Object.
            if (!IsSerializableType(type))
                throw new BinarySerializationException(string.Format("Type {0} is not [WELRANIASerializable].", type.FullName));

            // Pooled before its members are read, so members that point back at it (cycles) get
            // this same instance.
            object obj = CreateInstance(type);
            if (!type.IsValueType)
                pool.AddObject(obj);

            // Holds both written and backward-compatibility members, so values stored under older
            // names are still set.
            var members = GetMembers(type);
            int count = br.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                string name = ReadString(br, pool);
                // The value is read even when no member has this name, because skipping it would
                // lose the stream position; any objects in it still take their pool numbers, so
                // later references stay aligned.
                object value = ReadValue(br, pool);
                if (members.TryGetValue(name, out DataMember member))
                {
                    try
                    {
                        // A property with no setter, or a value the member's type can't take,
                        // raises ArgumentException; an exception from a setter comes wrapped in
                        // TargetInvocationException.
                        member.SetValue(obj, value);
                    }
                    catch (Exception e) when (e is ArgumentException || e is TargetInvocationException)
                    {
                        throw new BinarySerializationException(string.Format("Cannot set member {0} of {1}.", name, type.FullName), e);
                    }
                }
            }
            // Members missing from the data keep what CreateInstance left: constructor values, or
            // defaults for an uninitialized object.
            return obj;
        }

        private static int ReadCount(BinaryReader br)
        {
            int count = br.ReadInt32();
            if (count < 0)
                throw new BinarySerializationException("Invalid element count.");
            return count;
        }

        private static string ReadString(BinaryReader br, StringAndObjectPool pool)
        {
            // Names are stored as UInt16 indexes into the string table read at the start.
            ushort index = br.ReadUInt16();
            string str = pool.GetString(index);
            if (str == null)
                throw new BinarySerializationException(string.Format("String index {0} is not in the string table.", index));
            return str;
        }

        private static Type ReadType(BinaryReader br, StringAndObjectPool pool)
        {
            string name = ReadString(br, pool);
            // An array type is "[]" followed by its element type, so nested arrays recurse: "[]",
            // "[]", System.Int32 gives int[][].
            if (name == ArrayTypeName)
                return ReadType(br, pool).MakeArrayType();

            Type type = ResolveType(name);
            // A generic name resolves to its open definition, and its parameter count tells how
            // many argument types follow; the writer wrote exactly that many after the
            // definition's name.
            if (type.IsGenericTypeDefinition)
            {
                var arguments = new Type[type.GetGenericArguments().Length];
                for (int i = 0; i < arguments.Length; i++)
                    arguments[i] = ReadType(br, pool);
                type = type.MakeGenericType(arguments);
            }
            return type;
        }

        #endregion

        #region Types and members

        /// <summary>
        /// A ClassNameOverride is looked for first, among the types of assemblies that can carry the
        /// attribute; then the type resolver is asked. Found types are cached by name.
        /// </summary>
        private static Type ResolveType(string name)
        {
            // The lock is not held during the search below, so two threads may resolve one name at
            // once; the later store wins.
            lock (typeCache)
            {
                if (typeCache.TryGetValue(name, out Type cached))
                    return cached;
            }

            // An override name is tried first, so it wins over a type whose full name is the same
            // text. Names that are not found are not cached, so each miss searches again.
            Type type = FindOverriddenType(name) ?? typeResolver.Resolve(name);
            if (type == null)
                throw new BinarySerializationException(string.Format("Unknown type name '{0}': no loaded type is known by it.", name));

            lock (typeCache)
            {
                typeCache[name] = type;
            }
            return type;
        }

        private static Type FindOverriddenType(string name)
        {
            var thisAssembly = typeof(WELRANIASerializableAttribute).Assembly;
            string thisAssemblyName = thisAssembly.GetName().Name;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Only this assembly and the assemblies that reference it by simple name can use
                // the attribute, so the others are skipped without loading their types.
                if (assembly != thisAssembly && !assembly.GetReferencedAssemblies().Any(a => a.Name == thisAssemblyName))
                    continue;

                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // When some types fail to load, this array holds the loaded ones and null in
                    // place of the rest, hence the null check below.
                    types = e.Types;
                }

                foreach (var type in types)
                {
                    // If two types share an override, the first one in assembly and type order is
                    // returned.
                    if (type != null && type.GetCustomAttribute<WELRANIASerializableAttribute>(false)?.ClassNameOverride == name)
                        return type;
                }
            }
            return null;
        }

        private static bool IsSerializableType(Type type)
        {
            // The attribute is looked up with inheritance, so a type derived from a marked class
            // counts wherever the attribute's usage lets it be inherited.
            return type.IsDefined(typeof(WELRANIASerializableAttribute), true);
        }

        /// <summary>
        /// A type with a parameterless constructor (of any access) is made with it, so field
        /// initializers run; any other type is left uninitialized before its members are set.
        /// </summary>
        private static object CreateInstance(Type type)
        {
            // IsAbstract is also true for static classes, so those are refused here too.
            if (type.IsAbstract || type.IsInterface)
                throw new BinarySerializationException(string.Format("Type {0} cannot be created.", type.FullName));

            // Passing true lets Activator call a nonpublic constructor; a struct is always made
            // this way, as its default value.
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(type, true);

            // No constructor or field initializer runs, so every field stays at its default until
            // ReadObject sets it.
            return RuntimeHelpers.GetUninitializedObject(type);
        }

        /// <summary>
        /// Members by name, from the type and all its base types, private ones included. An
        /// override or a same-named member of a derived type hides the base one.
        /// </summary>
        private static Dictionary<string, DataMember> GetMembers(Type type)
        {
            lock (memberCache)
            {
                if (memberCache.TryGetValue(type, out var cached))
                    return cached;
            }

            var members = new Dictionary<string, DataMember>();
            // DeclaredOnly combined with the walk up the base types picks up private members of
            // base classes, which GetFields on the derived type alone would miss.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                // Indexers are skipped because they need arguments to get or set.
                foreach (var member in t.GetFields(flags).Cast<MemberInfo>().Concat(t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)))
                {
                    bool written = member.IsDefined(typeof(WELRANIADataMemberAttribute), true);
                    // The type itself is visited before its bases, and fields before properties at
                    // each level, so the first marked member takes the name. Only marked members
                    // are taken, so an unmarked derived member with the same name leaves the base
                    // one in place.
                    if ((written || member.IsDefined(typeof(WELRANIABackwardCompatibilityDataMemberAttribute), true)) && !members.ContainsKey(member.Name))
                        members.Add(member.Name, new DataMember() { Member = member, Written = written });
                }
            }

            lock (memberCache)
            {
                memberCache[type] = members;
            }
            return members;
        }

        #endregion
    }
}
