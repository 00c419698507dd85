/*
 * Loads a compiled script image and runs its functions on a stack machine whose values are boxed
 * objects. The constructor parses the image into a string pool, a global variable table and a
 * table of named functions. ExecuteFunction then builds a local variable table, binds the
 * arguments into it and runs the function's byte code through ExecuteCode, which recurses into
 * nested code blocks and into other script functions. Opcodes reach into .NET through reflection,
 * with type names resolved through a per-instance cache, so scripts can construct objects, call
 * methods, read and write members, and bind events whose handlers call back into script functions.
 * Arithmetic and comparisons use dynamic dispatch on the popped operands, and raw pointers to
 * variable slots can be taken and advanced. Failures reach callers of the public ExecuteFunction
 * wrapped in RuntimeError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WELRANIA.Utils.Serialization;
using ListString = System.Collections.Generic.List<string>;

namespace WELRANIA.WeirdScript
{
    /// <summary>
    /// Holds all state for one loaded script. Scripts can start tasks that run functions on other
    /// threads at the same time, so the type cache and the event-handler table are only touched
    /// under locks.
    /// </summary>
    public sealed class ScriptInstance : IDisposable
    {

        /// <summary>
        /// Maps function names, taken from the string pool at load time, to their compiled form.
        /// Only LoadScript fills it.
        /// </summary>
        private Dictionary<string, RuntimeFunction> functionTable = new Dictionary<string, RuntimeFunction>();
        /// <summary>
        /// String pool read from the image header. Opcodes refer to type, member, function and
        /// event names by an int32 index into this list, so an index past its end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ListString stringList = new ListString();
        /// <summary>
        /// Variable storage shared by every call of every function, including calls running in
        /// tasks. LoadScript recreates it and Dispose disposes it; GetPointerToIndex routes high
        /// indexes here.
        /// </summary>
        private RuntimeVariableTable globalTable;


        /// <summary>
        /// Event bridges keyed by function name and delegate type. Because of this cache, attaching
        /// and later detaching the same script function use the very same delegate instance.
        /// </summary>
        private Dictionary<string, ScriptEventHandler> eventHandlerTable = new Dictionary<string, ScriptEventHandler>();
        /// <summary>
        /// Type names already resolved. Only successful lookups are stored, and access is locked
        /// because tasks started by scripts resolve types on other threads.
        /// </summary>
        private Dictionary<string, Type> cachedTypeTable = new Dictionary<string, Type>();

        /// <summary>
        /// Optional resolver that TryResolveType asks before Type.GetType and the generic resolver;
        /// a null result from it falls through to those.
        /// </summary>
        public IRDNTTypeResolver TypeResolver { get; set; }

        /// <summary>
        /// Entry point for host code. The argument count must equal the function's parameter count
        /// exactly, because script functions have no optional parameters. Every exception,
        /// including the name and count checks here, is rethrown as RuntimeError with the original
        /// kept as the inner exception.
        /// </summary>
        public object ExecuteFunction(string name, out bool hasRetValue, params object[] args)
        {
            try
            {
                if (functionTable.ContainsKey(name))
                {
                    RuntimeFunction rf = functionTable[name];

                    if (rf.ParameterIndexes.Length != args.Length)
                    {
                        throw new Exception("Too many or few arguments to call function: " + rf.Name);
                    }

                    return ExecuteFunction(rf, out hasRetValue, args);
                }
                else
                {
                    throw new Exception("Entry point not found: " + name);
                }
            }
            catch (Exception ex)
            {
                // Wrapping happens only at this boundary. Nested script calls use the internal
                // overload, so a failure deep in a call chain is wrapped once.
                throw new RuntimeError(ex.Message, ex);
            }
        }

        /// <summary>
        /// Shared lookup used by CallFunction, BindEvent and the task system call. It throws a
        /// plain Exception, which the public wrapper converts when the failure reaches it.
        /// </summary>
        private RuntimeFunction GetFunctionByName(string name)
        {
            if (functionTable.ContainsKey(name))
            {
                return functionTable[name];
            }
            else
            {
                throw new Exception("Entry point not found: " + name);
            }
        }

        /// <summary>
        /// Runs one call with a fresh local table sized by VariableCount and a fresh evaluation
        /// stack, so recursive calls and concurrent tasks never share locals. Every caller in this
        /// class sizes args to ParameterIndexes.Length.
        /// </summary>
        internal unsafe object ExecuteFunction(RuntimeFunction func, out bool hasRetValue, object[] args)
        {
            hasRetValue = false;
            // Arguments are placed by position: args[i] goes into slot ParameterIndexes[i], which
            // need not be i.
            RuntimeVariableTable localTable = new RuntimeVariableTable(func.VariableCount);
            for (int i = 0; i < args.Length; i++)
            {
                ushort index = func.ParameterIndexes[i];
                HSVariable* varPtr = localTable.GetPointerToIndex(index);
                *varPtr = HSVariable.CreateVariableFromBoxedValueOrManagedObject(index, args[i]);
            }
            // Evaluation stack for this call only. Nested blocks of the same call share it, while
            // called functions get their own.
            Stack<object> stack = new Stack<object>();
            object ret = null;
            byte[] code = func.Body;
            // A value is returned only when the body executed a Return opcode, which makes
            // ExecuteCode return true, and left something on the stack; the top value is taken.
            // Example: Literal 5 then Return gives 5 with hasRetValue true. Literal 5 alone runs
            // off the end and gives null with hasRetValue false.
            if (ExecuteCode(code, 0, code.Length, localTable, stack))
            {
                if (stack.Count > 0)
                {
                    ret = stack.Peek();
                    hasRetValue = true;
                }
            }
            localTable.Dispose();
            return ret;
        }

        /// <summary>
        /// Interprets code[startIndex .. startIndex + length) one opcode byte at a time, reading
        /// inline operands little-endian with BinaryReader. Stack operands are popped before the
        /// opcode's result is pushed. Returns true as soon as a Return opcode runs anywhere inside,
        /// including nested blocks, which unwinds every enclosing block and loop. Returns false
        /// when the range is used up.
        /// </summary>
        private unsafe bool ExecuteCode(byte[] code, int startIndex, int length, RuntimeVariableTable localTable, Stack<object> stack)
        {
            RuntimeVariableTable global = this.globalTable;
            // Each call, including each nested block, gets its own stream over the whole code
            // array. A nested run therefore never moves this position, which is why the block
            // opcodes Seek past the block afterwards.
            MemoryStream ms = new MemoryStream(code);
            ms.Position = startIndex;
            BinaryReader br = new BinaryReader(ms);

            // The range is checked only before each opcode, so an opcode whose operands run past
            // the end is still read in full.
            while (ms.Position < startIndex + length)
            {
                // The opcode byte is cast to OpCode without validation; values that are not
                // defined reach the default case.
                byte o = br.ReadByte();
                switch ((OpCode)o)
                {
                    case OpCode.Literal:
                        {
                            stack.Push(ReadLiteral(br));
                            break;
                        }
                    // The first value popped (top of stack) is the left operand: with 2 pushed and
                    // then 7, Add computes 7 + 2. Dynamic dispatch picks the operator from the
                    // runtime types, so a string on either side concatenates, and operand types
                    // with no + operator throw RuntimeBinderException.
                    case OpCode.Add:
                        {
                            object a1 = stack.Pop();
                            object a2 = stack.Pop();
                            stack.Push((dynamic)a1 + (dynamic)a2);
                            break;
                        }
                    // Same operand order as Add: with 10 pushed and then 3, the result is 3 - 10 =
                    // -7. The right operand has to be pushed first.
                    case OpCode.Subtract:
                        {
                            object s1 = stack.Pop();
                            object s2 = stack.Pop();
                            stack.Push((dynamic)s1 - (dynamic)s2);
                            break;
                        }
                    case OpCode.Multiply:
                        {
                            object m1 = stack.Pop();
                            object m2 = stack.Pop();
                            stack.Push((dynamic)m1 * (dynamic)m2);
                            break;
                        }
                    // Integer operands give integer division, so 2 pushed and then 7 yields 7 / 2
                    // = 3. An integer zero divisor throws DivideByZeroException, while double
                    // operands give infinity or NaN.
                    case OpCode.Divide:
                        {
                            object d1 = stack.Pop();
                            object d2 = stack.Pop();
                            stack.Push((dynamic)d1 / (dynamic)d2);
                            break;
                        }
                    // Follows C# remainder rules, where the sign follows the left (top) operand: 3
                    // pushed and then -7 yields -7 % 3 = -1.
                    case OpCode.Modulus:
                        {
                            object mod1 = stack.Pop();
                            object mod2 = stack.Pop();
                            stack.Push((dynamic)mod1 % (dynamic)mod2);
                            break;
                        }
                    // Operand: uint16 variable index. Store leaves the value on the stack so an
                    // assignment can be used as an expression; StorePop consumes it.
                    case OpCode.Store:
                    case OpCode.StorePop:
                        {
                            ushort sIdx = br.ReadUInt16();
                            object v = o == (byte)(OpCode.Store) ? stack.Peek() : stack.Pop();
                            HSVariable* varPtr = GetPointerToIndex(sIdx, localTable, global);
                            // Runs on the slot's old content before the assignment below replaces
                            // it, since the old content is no longer reachable through the slot
                            // afterwards.
                            varPtr->ReleaseGCHandleIfNeeded();
                            *varPtr = HSVariable.CreateVariableFromBoxedValueOrManagedObject(sIdx, v);
                            break;
                        }
                    // Operand: uint16 variable index. Load accepts both Value and Pointer slots
                    // through GetValueAsObject, while LoadIndirect accepts only Pointer slots. A
                    // slot that was never assigned throws.
                    case OpCode.Load:
                        {
                            ushort lIdx = br.ReadUInt16();
                            HSVariable* varPtr = GetPointerToIndex(lIdx, localTable, global);
                            if (varPtr->Status == HSVariable.HSVStatus.Undefined)
                            {
                                throw new Exception("Cannot load undefined variable.");
                            }
                            else if (varPtr->Status == HSVariable.HSVStatus.Value || varPtr->Status == HSVariable.HSVStatus.Pointer)
                            {
                                stack.Push(varPtr->GetValueAsObject());
                            }
                            else
                            {
                                throw new Exception("Invalid variable status at index: " + lIdx);
                            }
                            break;
                        }
                    // Operands: a byte argument count, then an int32 string index of the method
                    // name. The target object is popped first and the arguments after it, so the
                    // value just below the target becomes methodArgs[0].
                    case OpCode.CallInstanceMethod:
                        {
                            byte cnt = br.ReadByte();
                            int sIdx = br.ReadInt32();
                            string methodName = stringList[sIdx];
                            object o2 = stack.Pop();
                            object[] methodArgs = new object[cnt];
                            for (int i = 0; i < cnt; i++)
                            {
                                methodArgs[i] = stack.Pop();
                            }

                            bool hasRet;
                            object ret = CallInstanceMethod(o2, methodName, methodArgs, out hasRet);
                            // A void method pushes nothing, so the stack depth after this opcode
                            // depends on which method was resolved.
                            if (hasRet)
                            {
                                stack.Push(ret);
                            }
                            break;
                        }
                    // Operands: a byte argument count, then string indexes of the type name and
                    // the method name. Arguments are popped with the top of stack as
                    // methodArgs[0]. The type name goes through TryResolveType.
                    case OpCode.CallStaticMethod:
                        {
                            byte cnt = br.ReadByte();
                            int sIdx = br.ReadInt32();
                            string typeName = stringList[sIdx];
                            sIdx = br.ReadInt32();
                            string methodName = stringList[sIdx];
                            object[] methodArgs = new object[cnt];
                            for (int i = 0; i < cnt; i++)
                            {
                                methodArgs[i] = stack.Pop();
                            }

                            bool hasRet;
                            object ret = CallStaticMethod(typeName, methodName, methodArgs, out hasRet);
                            if (hasRet)
                            {
                                stack.Push(ret);
                            }
                            break;
                        }
                    // Operand: uint16 variable index. The value is handed to the slot's
                    // StoreIndirect instead of replacing the slot as Store does. The non-Pop form
                    // keeps the value on the stack.
                    case OpCode.StoreIndirect:
                    case OpCode.StoreIndirectPop:
                        {
                            ushort sIdx = br.ReadUInt16();
                            object v = o == (byte)(OpCode.StoreIndirect) ? stack.Peek() : stack.Pop();
                            HSVariable* varPtr = GetPointerToIndex(sIdx, localTable, global);
                            varPtr->StoreIndirect(v);
                            break;
                        }
                    // Operand: uint16 variable index. Only Pointer slots are accepted: a Value
                    // slot throws with a hint to use Load, and an undefined slot throws too.
                    case OpCode.LoadIndirect:
                        {
                            ushort lIdx = br.ReadUInt16();
                            HSVariable* varPtr = GetPointerToIndex(lIdx, localTable, global);
                            if (varPtr->Status == HSVariable.HSVStatus.Undefined)
                            {
                                throw new Exception("Cannot load indirectly from an undefined variable.");
                            }
                            if (varPtr->Status == HSVariable.HSVStatus.Value)
                            {
                                throw new Exception("Cannot indirectly load a value, use LOAD.");
                            }
                            else if (varPtr->Status == HSVariable.HSVStatus.Pointer)
                            {
                                stack.Push(varPtr->GetValueIndirectlyAsObject());
                            }
                            else
                            {
                                throw new Exception("Invalid variable status at index: " + lIdx);
                            }
                            break;
                        }
                    case OpCode.Pop:
                        {
                            stack.Pop();
                            break;
                        }
                    // Empties the whole stack of the current call, including values left by
                    // enclosing blocks, since nested blocks share the caller's stack.
                    case OpCode.Clear:
                        {
                            stack.Clear();
                            break;
                        }
                    // Pops a condition, then expects a CodeBlock marker byte and an int32 block
                    // length. The block runs only when the popped value converts to true, and
                    // execution then continues after the block either way. Example: with true on
                    // the stack and a 12-byte block, those 12 bytes run and then the position
                    // seeks 12 past them.
                    case OpCode.JumpIfFalse:
                        {
                            // Convert.ToBoolean gives false for null and true for any nonzero
                            // number. A string must read "True" or "False", otherwise it throws
                            // FormatException.
                            bool f = Convert.ToBoolean(stack.Pop());
                            byte bt = br.ReadByte();
                            if (bt != (byte)(OpCode.CodeBlock))
                            {
                                throw new Exception("Cannot find code block to execute.");
                            }

                            int len = br.ReadInt32();
                            if (f)
                            {
                                // A Return inside the block returns true here as well, so the
                                // enclosing code stops without seeking.
                                if (ExecuteCode(code, (int)ms.Position, len, localTable, stack))
                                {
                                    return true;
                                }
                            }
                            ms.Seek(len, SeekOrigin.Current);
                            break;
                        }
                    // Leaves the stack as it is; whatever is on top becomes the function's result
                    // in ExecuteFunction.
                    case OpCode.Return:
                        {
                            return true;
                        }
                    // Pushes the same object reference again; the value is not cloned.
                    case OpCode.Copy:
                        {
                            object v = stack.Peek();
                            stack.Push(v);
                            break;
                        }
                    // Operand: int32 string index of the function name. The callee's parameter
                    // count decides how many values are popped, and the first value popped becomes
                    // the first argument. The callee runs with its own locals and stack and shares
                    // only the globals.
                    case OpCode.CallFunction:
                        {
                            int sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            RuntimeFunction func = GetFunctionByName(name);
                            object[] args = new object[func.ParameterIndexes.Length];
                            for (int i = 0; i < args.Length; i++)
                            {
                                args[i] = stack.Pop();
                            }

                            bool hasRetValue;
                            object ret = ExecuteFunction(func, out hasRetValue, args);
                            if (hasRetValue)
                            {
                                stack.Push(ret);
                            }
                            break;
                        }
                    // Pops an iteration count and runs the following block that many times. Before
                    // each run the counter 0, 1, ... is pushed as a boxed int, so every run starts
                    // with its counter on top of the stack. A count of zero or less skips the
                    // block.
                    case OpCode.ForLoop:
                        {
                            // Convert.ToInt32 rounds a fractional count to the nearest even
                            // integer, so 2.5 gives 2 runs and 3.5 gives 4.
                            int times = Convert.ToInt32(stack.Pop());

                            byte bt = br.ReadByte();
                            if (bt != (byte)(OpCode.CodeBlock))
                            {
                                throw new Exception("Cannot find code block to execute.");
                            }

                            int len = br.ReadInt32();
                            for (int i = 0; i < times; i++)
                            {
                                stack.Push(i);
                                if (ExecuteCode(code, (int)ms.Position, len, localTable, stack))
                                {
                                    return true;
                                }
                            }
                            ms.Seek(len, SeekOrigin.Current);
                            break;
                        }
                    // Pops the first condition. While it is true, the block runs and then the next
                    // condition is popped. The block must therefore leave a fresh condition on the
                    // stack each time; otherwise an older value is taken or the empty stack
                    // throws.
                    case OpCode.LoopWhileTrue:
                        {
                            bool cont = Convert.ToBoolean(stack.Pop());

                            byte bt = br.ReadByte();
                            if (bt != (byte)(OpCode.CodeBlock))
                            {
                                throw new Exception("Cannot find code block to execute.");
                            }

                            int len = br.ReadInt32();

                            while (cont)
                            {
                                if (ExecuteCode(code, (int)ms.Position, len, localTable, stack))
                                {
                                    return true;
                                }
                                // The condition is read after the block, from the stack the block
                                // shares, so nothing is re-evaluated outside the block.
                                cont = Convert.ToBoolean(stack.Pop());
                            }
                            ms.Seek(len, SeekOrigin.Current);
                            break;
                        }
                    // Works on the popped value only; no variable changes unless the result is
                    // stored back with Store. The result type follows C# operator rules for the
                    // runtime type, so an int stays an int.
                    case OpCode.Increment:
                        {
                            dynamic v = stack.Pop();
                            v++;
                            stack.Push(v);
                            break;
                        }
                    case OpCode.Decrement:
                        {
                            dynamic v = stack.Pop();
                            v--;
                            stack.Push(v);
                            break;
                        }
                    // Operand: one HSVType byte naming the target type. Convert.ChangeType rounds
                    // and checks range, so 3.7 converted to Int yields 4 and a value out of range
                    // throws OverflowException.
                    case OpCode.Convert:
                        {
                            HSVariable.HSVType type = (HSVariable.HSVType)br.ReadByte();
                            Type resolvedType = ResolvePrimitiveType(type);
                            if (resolvedType == null)
                            {
                                throw new Exception("Cannot resolve primitive type: " + type.ToString());
                            }

                            object o2 = stack.Pop();
                            stack.Push(Convert.ChangeType(o2, resolvedType));
                            break;
                        }
                    // Operand: one SystemCall byte. DoSystemCall takes its own operands from the
                    // stack.
                    case OpCode.SystemCall:
                        {
                            SystemCall sc = (SystemCall)br.ReadByte();
                            DoSystemCall(sc, stack);
                            break;
                        }
                    // Both operands are already evaluated before they reach the stack, so script
                    // code is never short-circuited. Dynamic && on two bools gives their AND.
                    case OpCode.ConditionalAND:
                        {
                            object a = stack.Pop();
                            object b = stack.Pop();
                            stack.Push((dynamic)a && (dynamic)b);
                            break;
                        }
                    case OpCode.ConditionalOR:
                        {
                            object a = stack.Pop();
                            object b = stack.Pop();
                            stack.Push((dynamic)a || (dynamic)b);
                            break;
                        }
                    // Dynamic != uses the runtime types' operators, so boxed 1 and 1.0 compare
                    // numerically as equal. Strings compare by content, and other reference
                    // objects without an operator compare by reference.
                    case OpCode.Inequal:
                        {
                            object a = stack.Pop();
                            object b = stack.Pop();
                            stack.Push((dynamic)a != (dynamic)b);
                            break;
                        }
                    // On two bools this is a logical AND; on integers it is bitwise.
                    case OpCode.BitAnd:
                        {
                            object a = stack.Pop();
                            object b = stack.Pop();
                            stack.Push((dynamic)a & (dynamic)b);
                            break;
                        }
                    case OpCode.BitOr:
                        {
                            object a = stack.Pop();
                            object b = stack.Pop();
                            stack.Push((dynamic)a | (dynamic)b);
                            break;
                        }
                    // Operands: a byte argument count and the string index of the type name.
                    // Arguments are popped top-first into ctor[0..], and the new object is always
                    // pushed.
                    case OpCode.CreateObject:
                        {
                            byte cnt = br.ReadByte();
                            int sIdx = br.ReadInt32();
                            string typeName = stringList[sIdx];
                            object[] ctor = new object[cnt];
                            for (int i = 0; i < cnt; i++)
                            {
                                ctor[i] = stack.Pop();
                            }
                            stack.Push(CallConstructor(typeName, ctor));
                            break;
                        }
                    // Operand: uint16 variable index. Pushes the raw address of the variable slot
                    // itself as an IntPtr. A local slot belongs to the current call's local table,
                    // so its address refers to that call's storage.
                    case OpCode.AddressOf:
                        {
                            ushort lIdx = br.ReadUInt16();
                            HSVariable* varPtr = GetPointerToIndex(lIdx, localTable, global);
                            if (varPtr->Status == HSVariable.HSVStatus.Undefined)
                            {
                                throw new Exception("Cannot load the address of an undefined variable.");
                            }

                            stack.Push((IntPtr)varPtr);
                            break;
                        }
                    // Operands: an HSVType byte, then a uint16 variable index. The slot is changed
                    // in place by ConvertToTypedPointer, and the stack is left untouched.
                    case OpCode.Cast:
                        {
                            HSVariable.HSVType type = (HSVariable.HSVType)br.ReadByte();
                            ushort lIdx = br.ReadUInt16();
                            HSVariable* varPtr = GetPointerToIndex(lIdx, localTable, global);
                            if (varPtr->Status == HSVariable.HSVStatus.Undefined)
                            {
                                throw new Exception("Cannot convert an undefined variable to pointer.");
                            }

                            varPtr->ConvertToTypedPointer(type);
                            break;
                        }
                    // Pops a pointer and pushes it advanced by the size of the named primitive;
                    // for example, p with type Double becomes p + 8.
                    case OpCode.Move:
                        {
                            HSVariable.HSVType type = (HSVariable.HSVType)br.ReadByte();
                            // The popped value must be a boxed IntPtr, as AddressOf and Move push;
                            // anything else makes the unboxing cast throw InvalidCastException.
                            IntPtr ptr = (IntPtr)(stack.Pop());

                            stack.Push(MoveIntPtrAs(ptr, type));
                            break;
                        }
                    // Pushes the primitive's size in bytes as a boxed int.
                    case OpCode.SizeOf:
                        {
                            HSVariable.HSVType type = (HSVariable.HSVType)br.ReadByte();
                            stack.Push(GetPrimitiveSize(type));
                            break;
                        }
                    // Operand: string index of the property name. The target is popped and
                    // replaced by the property value.
                    case OpCode.GetProperty:
                        {
                            int sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            object o2 = stack.Pop();

                            stack.Push(GetPropertyValue(o2, name));
                            break;
                        }
                    // The target is popped first and the value lies below it, so code pushes the
                    // value and then the target. SetProperty keeps the value on the stack for
                    // chained assignment; SetPropertyPop removes it.
                    case OpCode.SetProperty:
                    case OpCode.SetPropertyPop:
                        {
                            int sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            object o2 = stack.Pop();
                            object v = o == (byte)(OpCode.SetProperty) ? stack.Peek() : stack.Pop();

                            SetPropertyValue(o2, name, v);
                            break;
                        }
                    case OpCode.GetField:
                        {
                            int sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            object o2 = stack.Pop();

                            stack.Push(GetFieldValue(o2, name));
                            break;
                        }
                    // Same stack layout and keep-or-consume rule as SetProperty, applied to a
                    // field.
                    case OpCode.SetField:
                    case OpCode.SetFieldPop:
                        {
                            int sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            object o2 = stack.Pop();
                            object v = o == (byte)(OpCode.SetField) ? stack.Peek() : stack.Pop();

                            SetFieldValue(o2, name, v);
                            break;
                        }
                    // Operands: string indexes of the type name and the property name. Nothing is
                    // popped, and the value is pushed.
                    case OpCode.GetStaticProperty:
                        {
                            int sIdx = br.ReadInt32();
                            string type = stringList[sIdx];
                            sIdx = br.ReadInt32();
                            string name = stringList[sIdx];

                            stack.Push(GetStaticPropertyValue(type, name));
                            break;
                        }
                    case OpCode.GetStaticField:
                        {
                            int sIdx = br.ReadInt32();
                            string type = stringList[sIdx];
                            sIdx = br.ReadInt32();
                            string name = stringList[sIdx];

                            stack.Push(GetStaticFieldValue(type, name));
                            break;
                        }
                    // Operands: string indexes of the type and property names. The value is taken
                    // from the top of the stack; the non-Pop form leaves it there.
                    case OpCode.SetStaticProperty:
                    case OpCode.SetStaticPropertyPop:
                        {
                            int sIdx = br.ReadInt32();
                            string type = stringList[sIdx];
                            sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            object v = o == (byte)(OpCode.SetStaticProperty) ? stack.Peek() : stack.Pop();

                            SetStaticPropertyValue(type, name, v);
                            break;
                        }
                    case OpCode.SetStaticField:
                    case OpCode.SetStaticFieldPop:
                        {
                            int sIdx = br.ReadInt32();
                            string type = stringList[sIdx];
                            sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            object v = o == (byte)(OpCode.SetStaticField) ? stack.Peek() : stack.Pop();

                            SetStaticFieldValue(type, name, v);
                            break;
                        }
                    // Operands: a bool that selects detaching, then string indexes of the event
                    // name and the handler function. The event source is popped. The handler must
                    // take exactly two parameters, which receive the sender and the event
                    // arguments.
                    case OpCode.BindEvent:
                        {
                            bool unbind = br.ReadBoolean();
                            int sIdx = br.ReadInt32();
                            string name = stringList[sIdx];
                            sIdx = br.ReadInt32();
                            string entry = stringList[sIdx];

                            object o2 = stack.Pop();

                            // Looked up before the parameter check, so an unknown function name
                            // throws "Entry point not found" first.
                            var func = GetFunctionByName(entry);
                            if (func.ParameterIndexes.Length != 2)
                            {
                                throw new Exception("Event handler function must have 2 parameters.");
                            }

                            if (unbind)
                            {
                                DetachEvent(o2, name, func);
                            }
                            else
                            {
                                AttachEvent(o2, name, func);
                            }

                            break;
                        }
                    // The top value is the left operand for this and the ordering opcodes below: 5
                    // pushed and then 3 makes Less compute 3 < 5, which is true.
                    case OpCode.Equal:
                        {
                            var v1 = stack.Pop();
                            var v2 = stack.Pop();
                            stack.Push((dynamic)v1 == (dynamic)v2);
                            break;
                        }
                    case OpCode.Less:
                        {
                            var v1 = stack.Pop();
                            var v2 = stack.Pop();
                            stack.Push((dynamic)v1 < (dynamic)v2);
                            break;
                        }
                    case OpCode.Less_Equal:
                        {
                            var v1 = stack.Pop();
                            var v2 = stack.Pop();
                            stack.Push((dynamic)v1 <= (dynamic)v2);
                            break;
                        }
                    case OpCode.Greater:
                        {
                            var v1 = stack.Pop();
                            var v2 = stack.Pop();
                            stack.Push((dynamic)v1 > (dynamic)v2);
                            break;
                        }
                    case OpCode.Greater_Equal:
                        {
                            var v1 = stack.Pop();
                            var v2 = stack.Pop();
                            stack.Push((dynamic)v1 >= (dynamic)v2);
                            break;
                        }
                    // Any byte that is not a handled opcode stops execution with its value in the
                    // message. A misaligned read after operands of the wrong size usually ends up
                    // here.
                    default:
                        {
                            throw new Exception("Unknown opcode: " + o);
                        }
                }
            }

            // Reached at the end of the range without a Return. A loop moves on to its next run,
            // and ExecuteFunction reports no return value.
            return false;
        }

        /// <summary>
        /// Locals and globals share one uint16 index space. Indexes below GLOBAL_VAR_STARTING_INDEX
        /// address the call's local table directly; the rest address the global table after that
        /// start is subtracted. For example, GLOBAL_VAR_STARTING_INDEX + 3 reaches global slot 3.
        /// </summary>
        private unsafe HSVariable* GetPointerToIndex(ushort index, RuntimeVariableTable localTable, RuntimeVariableTable globalTable)
        {
            if (index >= CompileTimeVariableTable.GLOBAL_VAR_STARTING_INDEX)
            {
                index -= CompileTimeVariableTable.GLOBAL_VAR_STARTING_INDEX;
                return globalTable.GetPointerToIndex(index);
            }
            else
            {
                return localTable.GetPointerToIndex(index);
            }
        }

        /// <summary>
        /// Pointer step used by Move: adds the primitive's size in bytes, so Int adds 4 and IntPtr
        /// adds IntPtr.Size, which is 8 in a 64-bit process.
        /// </summary>
        private IntPtr MoveIntPtrAs(IntPtr ptr, HSVariable.HSVType type)
        {
            return ptr + GetPrimitiveSize(type);
        }

        /// <summary>
        /// Sizes match C# sizeof for each primitive, and Bool is fixed at one byte. Any other
        /// HSVType throws, so Move and SizeOf fail on it too.
        /// </summary>
        private int GetPrimitiveSize(HSVariable.HSVType type)
        {
            switch (type)
            {
                case HSVariable.HSVType.Byte:
                    return sizeof(byte);
                case HSVariable.HSVType.SByte:
                    return sizeof(sbyte);
                case HSVariable.HSVType.Short:
                    return sizeof(short);
                case HSVariable.HSVType.UShort:
                    return sizeof(ushort);
                case HSVariable.HSVType.Int:
                    return sizeof(int);
                case HSVariable.HSVType.UInt:
                    return sizeof(uint);
                case HSVariable.HSVType.Long:
                    return sizeof(long);
                case HSVariable.HSVType.ULong:
                    return sizeof(ulong);
                case HSVariable.HSVType.Float:
                    return sizeof(float);
                case HSVariable.HSVType.Double:
                    return sizeof(double);
                case HSVariable.HSVType.Bool:
                    return 1;
                case HSVariable.HSVType.IntPtr:
                    return IntPtr.Size;
                default:
                    throw new Exception("Cannot get size of type: " + type.ToString());
            }
        }

        /// <summary>
        /// Takes each call's operands from the shared stack and pushes nothing. A SystemCall value
        /// that is not listed falls through and does nothing.
        /// </summary>
        private void DoSystemCall(SystemCall sc, Stack<object> stack)
        {
            switch (sc)
            {
                // Blocks the running thread by waiting the given milliseconds on an event that is
                // never set. A value of -1 waits forever, and other negative values throw
                // ArgumentOutOfRangeException.
                case SystemCall.Sleep:
                    {
                        int millisec = Convert.ToInt32(stack.Pop());
                        ManualResetEvent evt = new ManualResetEvent(false);
                        evt.WaitOne(millisec);
                        break;
                    }
                // Pops the entry function's name, then its arguments top-first, and starts the
                // function on a thread-pool task without waiting. The task shares globals with the
                // caller but has its own locals and stack. Its return value is discarded, and its
                // exceptions stay in the Task rather than reaching the script.
                case SystemCall.MTTask:
                    {
                        // The name comes from the stack rather than an inline operand, so a script
                        // can choose the entry function at run time.
                        string entry = stack.Pop() as string;
                        if (entry == null)
                        {
                            throw new Exception("Need a string on the stack as the entry function for the task.");
                        }

                        RuntimeFunction func = GetFunctionByName(entry);
                        object[] args = new object[func.ParameterIndexes.Length];
                        for (int i = 0; i < args.Length; i++)
                        {
                            args[i] = stack.Pop();
                        }

                        var task = new Task(() =>
                        {
                            bool hasRetValue;
                            this.ExecuteFunction(func, out hasRetValue, args);
                        });

                        task.Start();

                        break;
                    }
                // Monitor.Enter and Monitor.Exit must pair on the same object and the same thread.
                // Unlock on an object the thread does not hold throws
                // SynchronizationLockException.
                case SystemCall.Lock:
                    {
                        object o = stack.Pop();
                        Monitor.Enter(o);
                        break;
                    }
                case SystemCall.Unlock:
                    {
                        object o = stack.Pop();
                        Monitor.Exit(o);
                        break;
                    }
            }
        }

        /// <summary>
        /// Finds the public event on the object's runtime type and adds the cached bridge delegate
        /// made for this function and the event's delegate type. A null target throws
        /// NullReferenceException at GetType.
        /// </summary>
        private void AttachEvent(object o, string eventName, RuntimeFunction func)
        {
            Type type = o.GetType();
            EventInfo evtInfo = type.GetRuntimeEvent(eventName);
            if (evtInfo != null)
            {
                ScriptEventHandler sh = GetOrCreateEventHandlerForScriptFunction(this, func, evtInfo.EventHandlerType);
                evtInfo.AddEventHandler(o, sh.CallbackDelegate);
            }
            else
            {
                throw new Exception(string.Format("Event {1} not found on type {0}.", type.FullName, eventName));
            }
        }

        /// <summary>
        /// Reuses the same cached bridge as AttachEvent, so RemoveEventHandler receives the very
        /// delegate instance that was added. Detaching a function that was never attached still
        /// creates and keeps a cache entry.
        /// </summary>
        private void DetachEvent(object o, string eventName, RuntimeFunction func)
        {
            Type type = o.GetType();
            EventInfo evtInfo = type.GetRuntimeEvent(eventName);
            if (evtInfo != null)
            {
                ScriptEventHandler sh = GetOrCreateEventHandlerForScriptFunction(this, func, evtInfo.EventHandlerType);
                evtInfo.RemoveEventHandler(o, sh.CallbackDelegate);
            }
            else
            {
                throw new Exception(string.Format("Event {1} not found on type {0}.", type.FullName, eventName));
            }
        }

        /// <summary>
        /// Only public properties are found. A public instance property of that name is also
        /// returned, and reading it with a null target throws TargetException.
        /// </summary>
        private object GetStaticPropertyValue(string typeName, string propertyName)
        {
            Type type = TryResolveType(typeName);
            if (type == null)
            {
                throw new Exception("Cannot resolve type: " + typeName);
            }

            PropertyInfo prop = type.GetRuntimeProperty(propertyName);
            if (prop != null)
            {
                return prop.GetValue(null);
            }
            else
            {
                throw new Exception(string.Format("Static property {1} not found on type {0}.", type.FullName, propertyName));
            }
        }

        /// <summary>
        /// As with static properties, a public instance field of the same name is also found, and
        /// reading it with a null target throws TargetException.
        /// </summary>
        private object GetStaticFieldValue(string typeName, string fieldName)
        {
            Type type = TryResolveType(typeName);
            if (type == null)
            {
                throw new Exception("Cannot resolve type: " + typeName);
            }

            FieldInfo field = type.GetRuntimeField(fieldName);
            if (field != null)
            {
                return field.GetValue(null);
            }
            else
            {
                throw new Exception(string.Format("Static field {1} not found on type {0}.", type.FullName, fieldName));
            }
        }


        /// <summary>
        /// Looks the property up on the object's runtime type, so subclass members are reachable. A
        /// null target throws NullReferenceException before the lookup.
        /// </summary>
        private object GetPropertyValue(object o, string propertyName)
        {
            Type type = o.GetType();
            PropertyInfo prop = type.GetRuntimeProperty(propertyName);
            if (prop != null)
            {
                return prop.GetValue(o);
            }
            else
            {
                throw new Exception(string.Format("Property {1} not found on type {0}.", type.FullName, propertyName));
            }
        }
        /// <summary>
        /// Public fields only, looked up on the runtime type of the popped object.
        /// </summary>
        private object GetFieldValue(object o, string fieldName)
        {
            Type type = o.GetType();
            FieldInfo field = type.GetRuntimeField(fieldName);
            if (field != null)
            {
                return field.GetValue(o);
            }
            else
            {
                throw new Exception(string.Format("Field {1} not found on type {0}.", type.FullName, fieldName));
            }
        }

        /// <summary>
        /// The value is passed to SetValue as it is. A value that the property type cannot accept
        /// makes SetValue throw ArgumentException, and a read-only property throws as well.
        /// </summary>
        private void SetStaticPropertyValue(string typeName, string propertyName, object value)
        {
            Type type = TryResolveType(typeName);
            if (type == null)
            {
                throw new Exception("Cannot resolve type: " + typeName);
            }

            PropertyInfo prop = type.GetRuntimeProperty(propertyName);
            if (prop != null)
            {
                prop.SetValue(null, value);
                return;
            }
            throw new Exception(string.Format("Static property {1} not found on type {0}.", type.FullName, propertyName));
        }

        /// <summary>
        /// Same resolution and lookup rules as the static property setter, applied to a public
        /// field.
        /// </summary>
        private object SetStaticFieldValue(string typeName, string fieldName, object value)
        {
            Type type = TryResolveType(typeName);
            if (type == null)
            {
                throw new Exception("Cannot resolve type: " + typeName);
            }

            FieldInfo field = type.GetRuntimeField(fieldName);
            if (field != null)
            {
                field.SetValue(null, value);
                return null;
            }
            throw new Exception(string.Format("Static field {1} not found on type {0}.", type.FullName, fieldName));
        }
        /// <summary>
        /// Looks the property up on the target's runtime type; the value must be acceptable to the
        /// property type or SetValue throws.
        /// </summary>
        private void SetPropertyValue(object o, string propertyName, object value)
        {
            Type type = o.GetType();
            PropertyInfo prop = type.GetRuntimeProperty(propertyName);
            if (prop != null)
            {
                prop.SetValue(o, value);
                return;
            }
            throw new Exception(string.Format("Property {1} not found on type {0}.", type.FullName, propertyName));
        }
        private void SetFieldValue(object o, string fieldName, object value)
        {
            Type type = o.GetType();
            FieldInfo field = type.GetRuntimeField(fieldName);
            if (field != null)
            {
                field.SetValue(o, value);
                return;
            }
            throw new Exception(string.Format("Field {1} not found on type {0}.", type.FullName, fieldName));
        }

        /// <summary>
        /// Picks the first declared constructor, in reflection order, whose parameters accept the
        /// arguments. It needs at least as many parameters as arguments, every extra parameter must
        /// be optional, each non-null argument's runtime type must be assignable to its parameter,
        /// and a null cannot fill a value-type parameter. Example: (5) matches Foo(int a, string b
        /// = null) and is invoked as (5, Type.Missing).
        /// </summary>
        private object CallConstructor(string typeName, object[] args)
        {
            Type type = TryResolveType(typeName);
            if (type == null)
            {
                throw new Exception("Cannot resolve type: " + typeName);
            }

            Type[] ctorArgTypes = new Type[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                // A null argument is recorded as a null type, which the matching loop handles
                // through its separate null rule.
                ctorArgTypes[i] = args[i] == null ? null : args[i].GetType();
            }

            // DeclaredConstructors also lists non-public constructors, so those can be matched and
            // invoked too.
            var ctors = type.GetTypeInfo().DeclaredConstructors;

            foreach (var item in ctors)
            {
                var paramInfo = item.GetParameters();

                if (paramInfo.Length < args.Length)
                {
                    continue;
                }

                bool outermatch = true;

                for (int i = 0; i < paramInfo.Length; i++)
                {
                    var param = paramInfo[i];
                    if (i >= args.Length && !param.IsOptional)
                    {
                        outermatch = false;
                        break;
                    }
                    // Assignability is checked without numeric conversion, so an int argument does
                    // not match a long parameter and the next constructor is tried.
                    if (i < args.Length && ctorArgTypes[i] != null && !param.ParameterType.GetTypeInfo().IsAssignableFrom(ctorArgTypes[i].GetTypeInfo()))
                    {
                        outermatch = false;
                        break;
                    }
                    if (i < args.Length && ctorArgTypes[i] == null && param.ParameterType.GetTypeInfo().IsValueType)
                    {
                        outermatch = false;
                        break;
                    }
                }

                if (!outermatch)
                {
                    continue;
                }

                object o = item.Invoke(PadOptionalArgs(args, paramInfo.Length));

                return o;
            }

            // Lists the argument types for the error, writing null arguments as "null", e.g.
            // "System.Int32, null".
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ctorArgTypes.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(ctorArgTypes[i] == null ? "null" : ctorArgTypes[i].FullName);
            }

            throw new Exception(string.Format("Constructor with argument types \"{1}\" not found on Type \"{0}\".", type.FullName, sb.ToString()));
        }

        /// <summary>
        /// Uses the same matching rules as CallConstructor, applied to static methods named
        /// methodName. Candidates come from GetRuntimeMethods, which includes non-public methods,
        /// and the list is scanned from its end.
        /// </summary>
        private object CallStaticMethod(string typeName, string methodName, object[] args, out bool hasRetValue)
        {
            Type type = TryResolveType(typeName);
            if (type == null)
            {
                throw new Exception("Cannot resolve type: " + typeName);
            }

            Type[] argTypes = new Type[args.Length];
            bool hasNull = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == null)
                {
                    hasNull = true;
                }
                argTypes[i] = args[i] == null ? null : args[i].GetType();
            }

            var allMethods = type.GetRuntimeMethods().ToList();
            if (!hasNull)
            {
                // When no argument is null, GetRuntimeMethod looks for a public method whose
                // parameter types equal the argument types. It is appended last, so the backward
                // scan tries it before any other overload.
                var exactMatchMethod = type.GetRuntimeMethod(methodName, argTypes);
                if (exactMatchMethod != null)
                {
                    allMethods.Add(exactMatchMethod);
                }
            }
            for (int i = allMethods.Count - 1; i >= 0; i--)
            {
                var item = allMethods[i];

                if (!item.IsStatic || item.Name != methodName)
                {
                    continue;
                }

                var paramInfo = item.GetParameters();

                if (paramInfo.Length < args.Length)
                {
                    continue;
                }

                bool outermatch = true;

                for (int j = 0; j < paramInfo.Length; j++)
                {
                    var param = paramInfo[j];
                    if (j >= args.Length && !param.IsOptional)
                    {
                        outermatch = false;
                        break;
                    }
                    if (j < args.Length && argTypes[j] != null && !param.ParameterType.GetTypeInfo().IsAssignableFrom(argTypes[j].GetTypeInfo()))
                    {
                        outermatch = false;
                        break;
                    }
                    if (j < args.Length && argTypes[j] == null && param.ParameterType.GetTypeInfo().IsValueType)
                    {
                        outermatch = false;
                        break;
                    }
                }

                if (!outermatch)
                {
                    continue;
                }

                // Optional parameters not covered by the arguments are padded with Type.Missing
                // before the call.
                object o = item.Invoke(null, PadOptionalArgs(args, paramInfo.Length));
                // A void method reports no return value, so the caller pushes nothing.
                hasRetValue = item.ReturnType != typeof(void);

                return o;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < argTypes.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(argTypes[i] == null ? "null" : argTypes[i].FullName);
            }

            throw new Exception(string.Format("Static method \"{0}\" with argument types \"{2}\" not found on Type \"{1}\".", methodName, type.FullName, sb.ToString()));
        }

        /// <summary>
        /// Instance counterpart of CallStaticMethod, looked up on the target's runtime type; a null
        /// target throws NullReferenceException at GetType. Because the exact public match is tried
        /// first, Foo(int) wins over Foo(object) for an int argument. With a null argument, the
        /// first fitting overload from the end of the reflection list wins.
        /// </summary>
        private object CallInstanceMethod(object o, string methodName, object[] args, out bool hasRetValue)
        {
            Type type = o.GetType();

            Type[] argTypes = new Type[args.Length];
            bool hasNull = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == null)
                {
                    hasNull = true;
                }
                argTypes[i] = args[i] == null ? null : args[i].GetType();
            }

            var allMethods = type.GetRuntimeMethods().ToList();
            if (!hasNull)
            {
                var exactMatchMethod = type.GetRuntimeMethod(methodName, argTypes);
                if (exactMatchMethod != null)
                {
                    allMethods.Add(exactMatchMethod);
                }
            }
            for (int i = allMethods.Count - 1; i >= 0; i--)
            {
                var item = allMethods[i];

                if (item.IsStatic || item.Name != methodName)
                {
                    continue;
                }

                var paramInfo = item.GetParameters();

                if (paramInfo.Length < args.Length)
                {
                    continue;
                }

                bool outermatch = true;

                for (int j = 0; j < paramInfo.Length; j++)
                {
                    var param = paramInfo[j];
                    if (j >= args.Length && !param.IsOptional)
                    {
                        outermatch = false;
                        break;
                    }
                    if (j < args.Length && argTypes[j] != null && !param.ParameterType.GetTypeInfo().IsAssignableFrom(argTypes[j].GetTypeInfo()))
                    {
                        outermatch = false;
                        break;
                    }
                    if (j < args.Length && argTypes[j] == null && param.ParameterType.GetTypeInfo().IsValueType)
                    {
                        outermatch = false;
                        break;
                    }
                }

                if (!outermatch)
                {
                    continue;
                }

                object ret = item.Invoke(o, PadOptionalArgs(args, paramInfo.Length));
                hasRetValue = item.ReturnType != typeof(void);

                return ret;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < argTypes.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(argTypes[i] == null ? "null" : argTypes[i].FullName);
            }

            throw new Exception(string.Format("Instance method \"{0}\" with argument types \"{2}\" not found on Type \"{1}\".", methodName, type.FullName, sb.ToString()));
        }

        /// <summary>
        /// Fills the positions past the supplied arguments with Type.Missing, which reflection
        /// invocation replaces with each optional parameter's default value. Example: two arguments
        /// for a three-parameter method give [a, b, Type.Missing]. When args already covers count,
        /// the same array is returned, not a copy.
        /// </summary>
        private static object[] PadOptionalArgs(object[] args, int count)
        {
            if (args.Length >= count)
            {
                return args;
            }
            object[] padded = new object[count];
            Array.Copy(args, padded, args.Length);
            for (int i = args.Length; i < count; i++)
            {
                padded[i] = Type.Missing;
            }
            return padded;
        }

        /// <summary>
        /// Shared by every ScriptInstance and asked last, only for short type names.
        /// </summary>
        private static WELRANIAGenericTypeResolver genericTypeResolver = new WELRANIAGenericTypeResolver(true);

        /// <summary>
        /// Resolution order: the instance cache, then TypeResolver, then Type.GetType, then the
        /// shared generic resolver. Type.GetType searches the calling assembly and the core library
        /// unless the name is assembly-qualified. Failed lookups return null without caching and
        /// are retried on every call; callers turn null into "Cannot resolve type".
        /// </summary>
        private Type TryResolveType(string tn)
        {
            string assemblyResolveName = tn;
            Type t = null;
            lock (cachedTypeTable)
            {
                cachedTypeTable.TryGetValue(assemblyResolveName, out t);
            }
            if (t != null)
            {
                return t;
            }

            IRDNTTypeResolver resolver = TypeResolver;
            if (resolver != null)
            {
                t = resolver.Resolve(assemblyResolveName);
            }

            if (t == null)
            {
                t = Type.GetType(assemblyResolveName);
                // A comma marks an assembly-qualified name, which Type.GetType has already had its
                // chance at, so the generic resolver only gets names without one.
                if (t == null && assemblyResolveName.IndexOf(',') < 0)
                {
                    t = genericTypeResolver.Resolve(tn);
                }
            }

            if (t == null)
            {
                return null;
            }

            // Two threads resolving the same name may both reach here; the indexer overwrites the
            // entry where Add would throw.
            lock (cachedTypeTable)
            {
                cachedTypeTable[tn] = t;
            }

            return t;
        }

        /// <summary>
        /// Layout: one LiteralType tag byte, then a payload. Null has none, Bool takes 1 byte, Int
        /// takes 4, and Long, ULong and Double take 8 each. A String is a 7-bit-encoded length
        /// prefix followed by UTF-8 bytes. Values come back boxed, so an Int literal reaches the
        /// dynamic operators as a boxed int.
        /// </summary>
        private static object ReadLiteral(BinaryReader br)
        {
            LiteralType type = (LiteralType)br.ReadByte();
            switch (type)
            {
                case LiteralType.Null:
                    return null;
                case LiteralType.Int:
                    return br.ReadInt32();
                case LiteralType.Long:
                    return br.ReadInt64();
                case LiteralType.ULong:
                    return br.ReadUInt64();
                case LiteralType.Double:
                    return br.ReadDouble();
                case LiteralType.Bool:
                    return br.ReadBoolean();
                case LiteralType.String:
                    return br.ReadString();
                default:
                    {
                        throw new Exception("Unknown literal type: " + type.ToString());
                    }
            }
        }

        /// <summary>
        /// Maps an HSVType to its CLR type for the Convert opcode. Unknown values give null, so the
        /// caller can report the type in its own message.
        /// </summary>
        private static Type ResolvePrimitiveType(HSVariable.HSVType t)
        {
            switch (t)
            {
                case HSVariable.HSVType.Byte:
                    return typeof(byte);
                case HSVariable.HSVType.SByte:
                    return typeof(sbyte);
                case HSVariable.HSVType.Short:
                    return typeof(short);
                case HSVariable.HSVType.UShort:
                    return typeof(ushort);
                case HSVariable.HSVType.Int:
                    return typeof(int);
                case HSVariable.HSVType.UInt:
                    return typeof(uint);
                case HSVariable.HSVType.Long:
                    return typeof(long);
                case HSVariable.HSVType.ULong:
                    return typeof(ulong);
                case HSVariable.HSVType.Float:
                    return typeof(float);
                case HSVariable.HSVType.Double:
                    return typeof(double);
                case HSVariable.HSVType.Bool:
                    return typeof(bool);
                case HSVariable.HSVType.IntPtr:
                    return typeof(IntPtr);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Image layout: ASCII "RTS"; an int32 string count and that many length-prefixed strings;
        /// a uint16 global variable count; a uint16 function count. Each function then has an int32
        /// string index for its name, a uint16 local variable count, a byte parameter count, that
        /// many uint16 parameter slot indexes, an int32 body length and the body bytes.
        /// </summary>
        private void LoadScript(byte[] b)
        {
            // Only a size floor: anything shorter than the magic plus part of the string count is
            // rejected here. Longer images that are cut short fail later when BinaryReader runs
            // out of data.
            if (b == null || b.Length < 5)
            {
                throw new Exception("Invalid script.");
            }

            // The tables are cleared before parsing, so an image that fails part-way leaves the
            // instance holding whatever was read before the failure.
            functionTable.Clear();
            stringList.Clear();
            // The previous global table is disposed before the new one is built from the image's
            // count.
            if (globalTable != null)
            {
                globalTable.Dispose();
            }
            MemoryStream ms = new MemoryStream(b);
            BinaryReader br = new BinaryReader(ms);

            byte[] magic = br.ReadBytes(3);
            if (magic[0] != (byte)'R' || magic[1] != (byte)'T' || magic[2] != (byte)'S')
            {
                throw new Exception("Invalid script.");
            }

            int stringCnt = br.ReadInt32();
            for (int i = 0; i < stringCnt; i++)
            {
                stringList.Add(br.ReadString());
            }

            ushort globalVarCnt = br.ReadUInt16();
            globalTable = new RuntimeVariableTable(globalVarCnt);

            ushort funcCnt = br.ReadUInt16();
            for (int i = 0; i < funcCnt; i++)
            {
                string name = stringList[br.ReadInt32()];
                ushort varCount = br.ReadUInt16();
                byte argCnt = br.ReadByte();
                ushort[] indexes = new ushort[argCnt];
                for (int j = 0; j < argCnt; j++)
                {
                    indexes[j] = br.ReadUInt16();
                }
                int len = br.ReadInt32();
                byte[] code = br.ReadBytes(len);

                // A repeated function name makes Dictionary.Add throw ArgumentException, which
                // stops loading.
                functionTable.Add(name, new RuntimeFunction(name, indexes, code, varCount));
            }
        }

        /// <summary>
        /// The key joins the function name and the delegate type's full name with '*', e.g.
        /// "OnClick*System.EventHandler". One bridge per pair is kept until Dispose and is shared
        /// by every object that function is bound to.
        /// </summary>
        private ScriptEventHandler GetOrCreateEventHandlerForScriptFunction(ScriptInstance instance, RuntimeFunction func, Type eventHandlerType)
        {
            lock (eventHandlerTable)
            {
                string key = string.Format("{0}*{1}", func.Name, eventHandlerType.FullName);
                if (!eventHandlerTable.ContainsKey(key))
                {
                    ScriptEventHandler seh = new ScriptEventHandler(instance, eventHandlerType);
                    seh.CallbackFunction = func;
                    eventHandlerTable.Add(key, seh);
                }
                return eventHandlerTable[key];
            }
        }

        /// <summary>
        /// Parses the image at once; a malformed image throws from the constructor, so no instance
        /// is returned.
        /// </summary>
        public ScriptInstance(byte[] binaryScript)
        {
            LoadScript(binaryScript);
        }

        /// <summary>
        /// Each bridge's CallbackFunction is nulled first, so delegates still attached to outside
        /// events stop calling into the script and return without doing anything. The tables are
        /// then emptied, and the finalizer is suppressed.
        /// </summary>
        public void Dispose()
        {
            lock (eventHandlerTable)
            {
                foreach (var item in eventHandlerTable)
                {
                    item.Value.CallbackFunction = null;
                }
            }
            eventHandlerTable.Clear();
            functionTable.Clear();
            if (globalTable != null)
            {
                globalTable.Dispose();
            }
            stringList.Clear();
            TypeResolver = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs Dispose when the instance is collected without an explicit Dispose; an explicit
        /// Dispose suppresses this.
        /// </summary>
        ~ScriptInstance()
        {
            this.Dispose();
        }

        /// <summary>
        /// Bridge between a .NET event and a script function. Its CallbackDelegate, made for the
        /// event's own delegate type, passes the sender and the event arguments as the function's
        /// two parameters.
        /// </summary>
        sealed class ScriptEventHandler
        {
            public ScriptInstance Instance { get; private set; }
            public RuntimeFunction CallbackFunction { get; set; }
            public Delegate CallbackDelegate { get; private set; }

            /// <summary>
            /// Runs on whatever thread raises the event. The function's return value is discarded,
            /// and exceptions reach the code that raised the event without being wrapped in
            /// RuntimeError.
            /// </summary>
            public void EventHandlerEntry(object sender, EventArgs args)
            {
                if (Instance != null && CallbackFunction != null)
                {
                    bool hasRetValue;
                    Instance.ExecuteFunction(CallbackFunction, out hasRetValue, new object[] { sender, args });
                }
            }

            /// <summary>
            /// CreateDelegate binds EventHandlerEntry to this instance under the event's delegate
            /// type. This works for void delegates with two reference-type parameters assignable to
            /// object and EventArgs, such as EventHandler&lt;T&gt;. Other shapes, e.g.
            /// Action&lt;int&gt;, throw ArgumentException, which makes the BindEvent opcode fail.
            /// </summary>
            public ScriptEventHandler(ScriptInstance instance, Type eventHandlerType)
            {
                Instance = instance;
                MethodInfo mi = GetType().GetRuntimeMethod("EventHandlerEntry", new Type[] { typeof(object), typeof(EventArgs) });
                CallbackDelegate = mi.CreateDelegate(eventHandlerType, this);
            }
        }

        /// <summary>
        /// Exception type through which the public ExecuteFunction reports every script failure.
        /// Its Message repeats the inner exception's message, and the inner exception keeps the
        /// original type and stack trace.
        /// </summary>
        public sealed class RuntimeError : Exception
        {
            public RuntimeError(string msg, Exception inner) : base(msg, inner)
            {
            }
        }
    }
}
