/*
 * Data types shared by the compiler and the runtime. Function compiles one parsed function: its
 * parameters get local indexes first, then each body token's bytes are appended. The result is a
 * CompiledFuntion holding the name's string entry, parameter indexes, body and local variable
 * count, which AssembleWholeScript writes out. CompileTimeVariableTable hands out sequential
 * ushort indexes per distinct name, with a fresh table per function for locals and one table for
 * the whole script's globals. HSVariable is an explicit-layout value slot that holds one value, a
 * GC handle or an address; RuntimeVariableTable keeps an unmanaged array of such slots and frees
 * their handles and memory on Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace WELRANIA.WeirdScript {
    /// <summary>
    /// A function after splitting: its name, parameter names and the decoded tokens of its body.
    /// The dummy function holds the top-level tokens and is compiled but never written.
    /// </summary>
    internal sealed class Function {
        public string Name { get; private set; }
        public string[] Parameters { get; private set; }
        public IList<DecodedToken> Body { get; private set; }
        public bool IsCompilerDummyFunction { get; private set; }
        /// <summary>
        /// Compiles the function to compiled function object.
        /// </summary>
        /// <returns>Compiled function object.</returns>
        public CompiledFuntion Compile(StringListBuilder sl, CompileTimeVariableTable globalTable) {
            // Locals start at 0, so parameters a and b get 0 and 1; a repeated parameter name
            // reuses its first index.
            CompileTimeVariableTable ctvt = new CompileTimeVariableTable();
            ushort[] pIndexes = new ushort[this.Parameters.Length];
            for (int i = 0; i < pIndexes.Length; i++) {
                // Function parameters keep order in the argument
                // list so index is the same
                pIndexes[i] = ctvt.GetOrCreateIndexForVariable(this.Parameters[i]);
            }
            // Compile each command to get the body and variable list
            MemoryStream ms = new System.IO.MemoryStream(1024);
            BinaryWriter bw = new BinaryWriter(ms);
            // The dummy gets -1 and its name never enters the string list. A named function
            // registers its name here, so the name gets an entry even if no token uses the string.
            int entry = this.IsCompilerDummyFunction ? -1 : sl.GetOrCreateEntryForString(this.Name);
            for (int i = 0; i < this.Body.Count; i++) {
                DecodedToken dct = Body[i];
                // Each token compiles against the local table, the global table and the string
                // list; locals it creates raise ctvt.IndexCount.
                byte[] data = dct.Compile(ctvt, globalTable, sl);
                bw.Write(data);
            }
            byte[] body = ms.ToArray(); ms.Dispose();
            // The variable count is read after the body, so it covers the parameters and every
            // local created by the body.
            return new CompiledFuntion(entry, pIndexes, body, ctvt.IndexCount);
        }
        public Function(string name, string[] param, IList<DecodedToken> body, bool isCompilerDummyFunction = false) {
            this.Name = name;
            this.Parameters = param;
            this.Body = body;
            this.IsCompilerDummyFunction = isCompilerDummyFunction;
        }
    }
    // Runtime function doesn't keep its name string
    internal sealed class CompiledFuntion {
        /// <summary>
        /// String list entry of the function's name; it is -1 only for the dummy, which is never
        /// written.
        /// </summary>
        public int NameEntry { get; private set; }
        public ushort[] ParameterIndexes { get; private set; }
        public byte[] Body { get; private set; }
        /// <summary>
        /// Number of local slots the function needs, parameters included.
        /// </summary>
        public ushort VariableCount { get; private set; }
        /// <summary>
        /// Creates a runtime function.
        /// </summary>
        /// <param name="indexes">The index of parameters in variable table.</param>
        /// <param name="body">The function body bytes.</param>
        /// <param name="varCount">The count of variables this function needed when it's executing.</param>
        public CompiledFuntion(int nameEntry, ushort[] indexes, byte[] body, ushort varCount) {
            this.NameEntry = nameEntry;
            this.ParameterIndexes = indexes;
            this.Body = body;
            this.VariableCount = varCount;
        }
    }

    /// <summary>
    /// Assigns each distinct name the next ushort index from a starting value, in order of first
    /// request; asking again for the same name returns the same index.
    /// </summary>
    internal sealed class CompileTimeVariableTable {
        /// <summary>
        /// Global indexes begin here; local tables use the default of 0.
        /// </summary>
        public const ushort GLOBAL_VAR_STARTING_INDEX = 50000;
        public ushort NextIndex { get { return this.nextIndex; } }
        public ushort StartingIndex { get { return this.startingIndex; } }
        /// <summary>
        /// Number of names assigned so far: a global table after three names has NextIndex 50003
        /// and IndexCount 3.
        /// </summary>
        public ushort IndexCount { get { return (ushort)(this.nextIndex - this.startingIndex); } }

        private ushort startingIndex = 0;
        private ushort nextIndex = 0;
        private Dictionary<string, ushort> indexTable = new Dictionary<string, ushort>();

        public CompileTimeVariableTable(ushort startingIndex = 0) {
            this.startingIndex = startingIndex;
            this.nextIndex = this.startingIndex;
        }

        public ushort GetOrCreateIndexForVariable(string v) {
            // Empty names are rejected, which also catches the empty parameter produced by a
            // definition such as "f:".
            if (string.IsNullOrEmpty(v)) { throw new Exception("Variable name is empty"); }
            lock (this.indexTable) {
                if (!this.indexTable.ContainsKey(v)) {
                    // The index is stored before nextIndex moves, so the first name gets the
                    // starting index itself.
                    this.indexTable.Add(v, this.nextIndex);
                    this.nextIndex++;
                }
                return this.indexTable[v];
            }
        }
    }

    /// <summary>
    /// Overlays every value kind at byte 0, so only the member that matches ValueType and Status is
    /// meaningful. The tags follow at bytes 8, 12 and 14, ending at byte 16, and sizeof of this
    /// struct sizes RuntimeVariableTable's buffer.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct HSVariable {
        /// <summary>
        /// Names the overlay member in use for a Value slot; for a Pointer slot, names the type
        /// stored at the address.
        /// </summary>
        public enum HSVType : byte {
            Null, Byte, SByte, Short, UShort, Int, UInt, Long, ULong, Float, Double, Bool, IntPtr, ManagedObject
        }
        /// <summary>
        /// Undefined is 0, so a zeroed slot reads as Undefined with type Null.
        /// </summary>
        public enum HSVStatus : byte {
            Undefined, Value, Pointer
        }

        /// <summary>
        /// All the following value members start at byte 0 and overlap, so writing one changes the
        /// bytes of the others.
        /// </summary>
        [FieldOffset(0)]
        public byte ByteValue;
        [FieldOffset(0)]
        public sbyte SByteValue;
        [FieldOffset(0)]
        public short ShortValue;
        [FieldOffset(0)]
        public ushort UShortValue;
        [FieldOffset(0)]
        public int IntValue;
        [FieldOffset(0)]
        public uint UIntValue;
        [FieldOffset(0)]
        public long LongValue;
        [FieldOffset(0)]
        public ulong ULongValue;
        [FieldOffset(0)]
        public float FloatValue;
        [FieldOffset(0)]
        public double DoubleValue;
        [FieldOffset(0)]
        public bool BoolValue;
        [FieldOffset(0)]
        public IntPtr IntPtrValue;
        /// <summary>
        /// Shares its bytes with IntPtrValue, which is why the release check can test IntPtrValue
        /// against zero.
        /// </summary>
        [FieldOffset(0)]
        public GCHandle GCHandle;
        [FieldOffset(0)]
        public unsafe void* Address;

        [FieldOffset(8)]
        public HSVType ValueType;

        [FieldOffset(12)]
        public HSVStatus Status;

        /// <summary>
        /// Slot index given when the variable is created.
        /// </summary>
        [FieldOffset(14)]
        public ushort Index;

        /// <summary>
        /// For Value status, boxes the member that ValueType names, or returns the handle's target
        /// for ManagedObject. For Pointer status, returns the address itself, not the value it
        /// points to. Undefined status throws.
        /// </summary>
        public object GetValueAsObject() {
            switch (this.Status) {
                case HSVStatus.Value:
                    switch (this.ValueType) {
                        case HSVType.Null: return null;
                        case HSVType.Byte: return this.ByteValue;
                        case HSVType.SByte: return this.SByteValue;
                        case HSVType.Short: return this.ShortValue;
                        case HSVType.UShort: return this.UShortValue;
                        case HSVType.Int: return this.IntValue;
                        case HSVType.UInt: return this.UIntValue;
                        case HSVType.Long: return this.LongValue;
                        case HSVType.ULong: return this.ULongValue;
                        case HSVType.Float: return this.FloatValue;
                        case HSVType.Double: return this.DoubleValue;
                        case HSVType.Bool: return this.BoolValue;
                        case HSVType.IntPtr: return this.IntPtrValue;
                        case HSVType.ManagedObject: return this.GCHandle.Target;
                    }
                    break;
                case HSVStatus.Pointer:
                    return this.IntPtrValue;
            }
            throw new Exception("Invalid runtime variable.");
        }
        /// <summary>
        /// Reads through the stored address for Pointer status, using ValueType as the type pointed
        /// to; any other status, or ManagedObject as the type, throws.
        /// </summary>
        public object GetValueIndirectlyAsObject() {
            switch (this.Status) {
                case HSVStatus.Pointer:
                    switch (this.ValueType) {
                        case HSVType.Null: return null;
                        case HSVType.Byte: unsafe { return *(byte*)(void*)this.IntPtrValue; }
                        case HSVType.SByte: unsafe { return *(sbyte*)(void*)this.IntPtrValue; }
                        case HSVType.Short: unsafe { return *(short*)(void*)this.IntPtrValue; }
                        case HSVType.UShort: unsafe { return *(ushort*)(void*)this.IntPtrValue; }
                        case HSVType.Int: unsafe { return *(int*)(void*)this.IntPtrValue; }
                        case HSVType.UInt: unsafe { return *(uint*)(void*)this.IntPtrValue; }
                        case HSVType.Long: unsafe { return *(long*)(void*)this.IntPtrValue; }
                        // Read as a long and cast, which keeps the same bits.
                        case HSVType.ULong: unsafe { return (ulong)(*(long*)(void*)this.IntPtrValue); }
                        case HSVType.Float: unsafe { return *(float*)(void*)this.IntPtrValue; }
                        case HSVType.Double: unsafe { return *(double*)(void*)this.IntPtrValue; }
                        // Any non-zero byte reads as true.
                        case HSVType.Bool: unsafe { return *(byte*)(void*)this.IntPtrValue != 0; }
                        case HSVType.IntPtr: unsafe { return *(IntPtr*)(void*)this.IntPtrValue; }
                    }
                    break;
            }
            throw new Exception("Invalid runtime variable.");
        }
        /// <summary>
        /// Converts an IntPtr variable (readonly) to a typed pointer.
        /// This method doesn't perform any conversion.
        /// </summary>
        /// <param name="type">Specifiy the detination type.</param>
        public void ConvertToTypedPointer(HSVType type) {
            // Only the tags change and the address in IntPtrValue stays. Afterwards
            // GetValueAsObject returns the address and GetValueIndirectlyAsObject reads through
            // it.
            if (this.Status == HSVStatus.Value && this.ValueType == HSVType.IntPtr) {
                this.ValueType = type;
                this.Status = HSVStatus.Pointer;
            } else {
                throw new Exception("Only an IntPtr variable can be converted to a typed pointer.");
            }
        }
        /// <summary>
        /// Frees the handle only for a Value slot holding a managed object with a non-zero handle,
        /// so zeroed and primitive slots are left alone.
        /// </summary>
        public void ReleaseGCHandleIfNeeded() {
            if (this.Status == HSVStatus.Value && this.ValueType == HSVType.ManagedObject && this.IntPtrValue != IntPtr.Zero) {
                this.GCHandle.Free();
            }
        }
        /// <summary>
        /// Store object indirectly if this is a pointer.
        /// </summary>
        /// <param name="o">Incoming value.</param>
        public void StoreIndirect(object o) {
            if (this.Status != HSVStatus.Pointer) { throw new Exception("Variable is not a pointer."); }
            // A null value writes nothing and raises no error.
            if (o == null) { return; }
            Type vt = o.GetType();
            if (vt == typeof(byte)) {
                if (this.ValueType != HSVType.Byte) { throw new Exception(string.Format("Cannot write Byte to a {0} pointer.", this.ValueType)); }
                unsafe { *(byte*)(void*)this.IntPtrValue = (byte)o; }
            } else if (vt == typeof(sbyte)) {
                if (this.ValueType != HSVType.SByte) { throw new Exception(string.Format("Cannot write SByte to a {0} pointer.", this.ValueType)); }
                unsafe { *(sbyte*)(void*)this.IntPtrValue = (sbyte)o; }
            } else if (vt == typeof(short)) {
                if (this.ValueType != HSVType.Short) { throw new Exception(string.Format("Cannot write Short to a {0} pointer.", this.ValueType)); }
                unsafe { *(short*)(void*)this.IntPtrValue = (short)o; }
            } else if (vt == typeof(ushort)) {
                if (this.ValueType != HSVType.UShort) { throw new Exception(string.Format("Cannot write UShort to a {0} pointer.", this.ValueType)); }
                unsafe { *(ushort*)(void*)this.IntPtrValue = (ushort)o; }
            } else if (vt == typeof(int)) {
                if (this.ValueType != HSVType.Int) { throw new Exception(string.Format("Cannot write Int to a {0} pointer.", this.ValueType)); }
                unsafe { *(int*)(void*)this.IntPtrValue = (int)o; }
            } else if (vt == typeof(uint)) {
                if (this.ValueType != HSVType.UInt) { throw new Exception(string.Format("Cannot write UInt to a {0} pointer.", this.ValueType)); }
                // A uint is written through an int pointer, and a ulong through a long pointer
                // below. unchecked keeps the bit pattern, so 4294967295 is stored as the bytes of
                // -1.
                unsafe { *(int*)(void*)this.IntPtrValue = unchecked((int)(uint)o); }
            } else if (vt == typeof(long)) {
                if (this.ValueType != HSVType.Long) { throw new Exception(string.Format("Cannot write Long to a {0} pointer.", this.ValueType)); }
                unsafe { *(long*)(void*)this.IntPtrValue = (long)o; }
            } else if (vt == typeof(ulong)) {
                if (this.ValueType != HSVType.ULong) { throw new Exception(string.Format("Cannot write ULong to a {0} pointer.", this.ValueType)); }
                unsafe { *(long*)(void*)this.IntPtrValue = unchecked((long)(ulong)o); }
            } else if (vt == typeof(float)) {
                if (this.ValueType != HSVType.Float) { throw new Exception(string.Format("Cannot write Float to a {0} pointer.", this.ValueType)); }
                unsafe { *(float*)(void*)this.IntPtrValue = (float)o; }
            } else if (vt == typeof(double)) {
                if (this.ValueType != HSVType.Double) { throw new Exception(string.Format("Cannot write Double to a {0} pointer.", this.ValueType)); }
                unsafe { *(double*)(void*)this.IntPtrValue = (double)o; }
            } else if (vt == typeof(bool)) {
                if (this.ValueType != HSVType.Bool) { throw new Exception(string.Format("Cannot write Bool to a {0} pointer.", this.ValueType)); }
                unsafe { *(bool*)(void*)this.IntPtrValue = (bool)o; }
            } else if (vt == typeof(IntPtr)) {
                if (this.ValueType != HSVType.IntPtr) { throw new Exception(string.Format("Cannot write IntPtr to a {0} pointer.", this.ValueType)); }
                unsafe { *(IntPtr*)(void*)this.IntPtrValue = (IntPtr)o; }
            } else {
                // Reached for strings and every type other than the twelve listed, since only
                // those can be written through a typed pointer.
                throw new Exception("Cannot store managed object indirectly.");
            }
        }
        /// <summary>
        /// Builds a Value slot for a boxed primitive or IntPtr, or a GC handle to the object for
        /// any other type.
        /// </summary>
        public static HSVariable CreateVariableFromBoxedValueOrManagedObject(ushort index, object o) {
            HSVariable ret = new HSVariable();
            ret.Status = HSVStatus.Value;
            ret.Index = index;
            // The default ValueType is Null (0) and the value bytes are zero, so nothing more is
            // needed for null.
            if (o == null) { return ret; }
            Type vt = o.GetType();
            if (vt == typeof(byte)) {
                ret.ValueType = HSVType.Byte;
                ret.ByteValue = (byte)o;
            } else if (vt == typeof(sbyte)) {
                ret.ValueType = HSVType.SByte;
                ret.SByteValue = (sbyte)o;
            } else if (vt == typeof(short)) {
                ret.ValueType = HSVType.Short;
                ret.ShortValue = (short)o;
            } else if (vt == typeof(ushort)) {
                ret.ValueType = HSVType.UShort;
                ret.UShortValue = (ushort)o;
            } else if (vt == typeof(int)) {
                ret.ValueType = HSVType.Int;
                ret.IntValue = (int)o;
            } else if (vt == typeof(uint)) {
                ret.ValueType = HSVType.UInt;
                ret.UIntValue = (uint)o;
            } else if (vt == typeof(long)) {
                ret.ValueType = HSVType.Long;
                ret.LongValue = (long)o;
            } else if (vt == typeof(ulong)) {
                ret.ValueType = HSVType.ULong;
                ret.ULongValue = (ulong)o;
            } else if (vt == typeof(float)) {
                ret.ValueType = HSVType.Float;
                ret.FloatValue = (float)o;
            } else if (vt == typeof(double)) {
                ret.ValueType = HSVType.Double;
                ret.DoubleValue = (double)o;
            } else if (vt == typeof(bool)) {
                ret.ValueType = HSVType.Bool;
                ret.BoolValue = (bool)o;
            } else if (vt == typeof(IntPtr)) {
                ret.ValueType = HSVType.IntPtr;
                ret.IntPtrValue = (IntPtr)o;
            } else {
                ret.ValueType = HSVType.ManagedObject;
                // The handle keeps the object alive until ReleaseGCHandleIfNeeded frees it, which
                // RuntimeVariableTable.Dispose does for every slot.
                ret.GCHandle = GCHandle.Alloc(o);
            }
            return ret;
        }
    }

    /// <summary>
    /// Runtime form of a function, holding its name as a string where CompiledFuntion holds a
    /// string list entry.
    /// </summary>
    internal sealed class RuntimeFunction {
        public string Name { get; private set; }
        public ushort[] ParameterIndexes { get; private set; }
        public byte[] Body { get; private set; }
        public ushort VariableCount { get; private set; }
        /// <summary>
        /// Creates a runtime function.
        /// </summary>
        /// <param name="indexes">The index of parameters in variable table.</param>
        /// <param name="body">The function body bytes.</param>
        /// <param name="varCount">The count of variables this function needed when it's executing.</param>
        public RuntimeFunction(string name, ushort[] indexes, byte[] body, ushort varCount) {
            this.Name = name;
            this.ParameterIndexes = indexes;
            this.Body = body;
            this.VariableCount = varCount;
        }
    }

    /// <summary>
    /// Owns an unmanaged block of varCount HSVariable slots; pointers from GetPointerToIndex stay
    /// valid only until Dispose.
    /// </summary>
    internal sealed unsafe class RuntimeVariableTable : IDisposable {
        private ushort variableCount = 0;
        private IntPtr pBuf = IntPtr.Zero;
        /// <summary>
        /// Creates a runtime variable table from the variable count.
        /// </summary>
        /// <param name="varCount">Variable count.</param>
        public RuntimeVariableTable(ushort varCount) {
            this.variableCount = varCount;
            if (this.variableCount > 0) {
                // Zeroed, so every slot starts Undefined (what Load checks and Dispose releases).
                this.pBuf = Marshal.AllocHGlobal(checked(this.variableCount * sizeof(HSVariable)));
                new Span<byte>((void*)this.pBuf, this.variableCount * sizeof(HSVariable)).Clear();
            }
        }
        /// <summary>
        /// Gets the pointer to specific index. Incrementing the pointer will make it points to other variables.
        /// </summary>
        /// <param name="index">Variable index.</param>
        /// <returns>Pointer to the variable.</returns>
        public HSVariable* GetPointerToIndex(ushort index) {
            // With a count of 0, including after Dispose, every index throws.
            if (index >= this.variableCount) { throw new ArgumentOutOfRangeException("index"); }
            return ((HSVariable*)(void*)this.pBuf) + index;
        }
        /// <summary>
        /// Frees each slot's GC handle before freeing the buffer itself.
        /// </summary>
        public void Dispose() {
            if (this.pBuf != IntPtr.Zero) {
                for (int i = 0; i < this.variableCount; i++) {
                    HSVariable* thisVar = ((HSVariable*)(void*)this.pBuf) + i;
                    thisVar->ReleaseGCHandleIfNeeded();
                }
                Marshal.FreeHGlobal(this.pBuf);
                // Resetting the pointer and the count makes a second Dispose do nothing and makes
                // later index requests throw.
                this.pBuf = IntPtr.Zero;
                this.variableCount = 0;
            }
        }
    }
}
