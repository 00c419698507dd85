using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace WELRANIA.WeirdScript
{
    /// <summary>
    /// Represents a prefix of a token. A prefix should be a string in a fixed list of commands.
    /// 
    /// Once a prefix is resolved, the actual content of the remaining part the token becomes readable.
    /// 
    /// Note that like how weird script distinguish prefix tokens, we distinguish prefix tokens by certain rules:
    /// 
    /// 1. Arithmetic, jump operators cannot be put into a line of code with other tokens. Like `+10a` or `10a+` is invalid, where `+` is an arithmetic operator.
    /// However, stacked arithmetic expressions works fine like `+ad` is fine.
    /// 
    /// 2. Binary operators &&, ||, |||, &&& works like above, since binary operators cannot deduce returned type without a concrete type operator. This might be changed in the future.
    /// 
    /// 3. Members access operators like : $  (. is not a member access operator) works like '<', '[' where the symbol is considered a part of the literal. so <$ and [# are fine.
    /// 
    /// Note that due to implementation, Literals parser reads out all character sequentially through the string, and see if they are numbers first, then check for literal.
    /// This means all literal must not contain rule 1 and 2.
    /// 
    /// </summary>
    internal sealed class TokenPrefix
    {
        public const byte OP_LOAD_LITERAL = 0x01;
        public const byte OP_ADD = 0x02;
        public const byte OP_SUB = 0x03;
        public const byte OP_MUL = 0x04;
        public const byte OP_DIV = 0x05;
        public const byte OP_MOD = 0x06;
        public const byte OP_STORE = 0x07;
        public const byte OP_STORE_AND_POP = 0x08;
        public const byte OP_LOAD = 0x09;
        public const byte OP_CALL_INSTANCE = 0x0A;
        public const byte OP_CALL_STATIC = 0x0B;
        public const byte OP_STORE_INDIRECT_AND_POP = 0x0C;
        public const byte OP_STORE_INDIRECT = 0x0D;
        public const byte OP_LOAD_INDIRECT = 0x0E;
        public const byte OP_POP = 0x0F;
        public const byte OP_POP_ALL = 0x10;
        public const byte OP_IF = 0x11;
        public const byte OP_RET = 0x13;
        public const byte OP_DUP = 0x14;
        public const byte OP_CALL = 0x15;
        public const byte OP_LOOP = 0x16;
        public const byte OP_WHILE = 0x17;
        public const byte OP_INC = 0x18;
        public const byte OP_DEC = 0x19;
        public const byte OP_PRIM_CONV = 0x1A;
        public const byte OP_SYS_CALL = 0x1B;
        public const byte OP_EQUAL = 0x1C;
        public const byte OP_NOT_EQUAL = 0x1D;
        public const byte OP_NEW_OBJ = 0x1E;
        public const byte OP_LOAD_ADDRESS = 0x1F;
        public const byte OP_PTR_CONV = 0x20;
        public const byte OP_MOVE_PTR_AS = 0x21;
        public const byte OP_SIZE_OF = 0x22;
        public const byte OP_LOAD_PROPERTY = 0x23;
        public const byte OP_STORE_PROPERTY = 0x24;
        public const byte OP_EVENT_HANDLER = 0x25;
        public const byte OP_LESS = 0x26;
        public const byte OP_LESS_OR_EQUAL = 0x27;
        public const byte OP_GREATER = 0x28;
        public const byte OP_GREATER_OR_EQUAL = 0x29;
        public const byte OP_AND = 0x2A;
        public const byte OP_OR = 0x2B;
        public const byte OP_BITWISE_AND = 0x2C;
        public const byte OP_BITWISE_OR = 0x2D;
        public const byte OP_STORE_PROPERTY_AND_POP = 0x2E;
        public const byte OP_LOAD_STATIC_PROPERTY = 0x2F;
        public const byte OP_STORE_STATIC_PROPERTY = 0x30;
        public const byte OP_LOAD_FIELD = 0x31;
        public const byte OP_STORE_FIELD = 0x32;
        public const byte OP_LOAD_STATIC_FIELD = 0x33;
        public const byte OP_STORE_STATIC_FIELD = 0x34;
        public const byte OP_STORE_FIELD_AND_POP = 0x35;
        public const byte OP_STORE_STATIC_FIELD_AND_POP = 0x36;
        public const byte OP_STORE_STATIC_PROPERTY_AND_POP = 0x37;
        public const byte ID_CODE_BLOCK = 0xFD;
        public const byte ID_NAME_ALIAS = 0xFE;
        public const byte ID_FUNC_ENTRY = 0xFF;
        public const byte ID_CODE_END = 0x00;

        // Multi-character prefixes listed first
        internal static TokenPrefix[] AllPrefixes = new TokenPrefix[] {
            new TokenPrefix() { Symbol = "@", OpName = "FUNC_ENTRY", OpCode = ID_FUNC_ENTRY },
            new TokenPrefix() { Symbol = "`", OpName = "NAME_ALIAS", OpCode = ID_NAME_ALIAS },
            new TokenPrefix() { Symbol = "]$$^", OpName = "STORE_STATIC_PROPERTY_AND_POP", OpCode = OP_STORE_STATIC_PROPERTY_AND_POP },
            new TokenPrefix() { Symbol = "]$%^", OpName = "STORE_STATIC_FIELD_AND_POP", OpCode = OP_STORE_STATIC_FIELD_AND_POP },
            new TokenPrefix() { Symbol = "]&^", OpName = "STORE_INDIRECT_AND_POP", OpCode = OP_STORE_INDIRECT_AND_POP },
            new TokenPrefix() { Symbol = "<$$", OpName = "CALL_STATIC", OpCode = OP_CALL_STATIC },
            new TokenPrefix() { Symbol = "&&&", OpName = "BITWISE_AND", OpCode = OP_BITWISE_AND },
            new TokenPrefix() { Symbol = "|||", OpName = "BITWISE_OR", OpCode = OP_BITWISE_OR },
            new TokenPrefix() { Symbol = "]$^", OpName = "STORE_PROPERTY_AND_POP", OpCode = OP_STORE_PROPERTY_AND_POP },
            new TokenPrefix() { Symbol = "]%^", OpName = "STORE_FIELD_AND_POP", OpCode = OP_STORE_FIELD_AND_POP },
            new TokenPrefix() { Symbol = "[$$", OpName = "LOAD_STATIC_PROPERTY", OpCode = OP_LOAD_STATIC_PROPERTY },
            new TokenPrefix() { Symbol = "]$$", OpName = "STORE_STATIC_PROPERTY", OpCode = OP_STORE_STATIC_PROPERTY },
            new TokenPrefix() { Symbol = "[$%", OpName = "LOAD_STATIC_FIELD", OpCode = OP_LOAD_STATIC_FIELD },
            new TokenPrefix() { Symbol = "]$%", OpName = "STORE_STATIC_FIELD", OpCode = OP_STORE_STATIC_FIELD },
            new TokenPrefix() { Symbol = "]^", OpName = "STORE_AND_POP", OpCode = OP_STORE_AND_POP },
            new TokenPrefix() { Symbol = "]&", OpName = "STORE_INDIRECT", OpCode = OP_STORE_INDIRECT },
            new TokenPrefix() { Symbol = "[&", OpName = "LOAD_INDIRECT", OpCode = OP_LOAD_INDIRECT },
            new TokenPrefix() { Symbol = "^^", OpName = "POP_ALL", OpCode = OP_POP_ALL },
            new TokenPrefix() { Symbol = "<$", OpName = "CALL_INSTANCE", OpCode = OP_CALL_INSTANCE },
            new TokenPrefix() { Symbol = ">#", OpName = "LOOP", OpCode = OP_LOOP, RequireCodeBlock = true },
            new TokenPrefix() { Symbol = ">?", OpName = "WHILE", OpCode = OP_WHILE, RequireCodeBlock = true },
            new TokenPrefix() { Symbol = "++", OpName = "INC", OpCode = OP_INC },
            new TokenPrefix() { Symbol = "--", OpName = "DEC", OpCode = OP_DEC },
            new TokenPrefix() { Symbol = "<:", OpName = "SYS_CALL", OpCode = OP_SYS_CALL },
            new TokenPrefix() { Symbol = "==", OpName = "EQUAL", OpCode = OP_EQUAL },
            new TokenPrefix() { Symbol = "!=", OpName = "NOT_EQUAL", OpCode = OP_NOT_EQUAL },
            new TokenPrefix() { Symbol = "#$", OpName = "NEW_OBJ", OpCode = OP_NEW_OBJ },
            new TokenPrefix() { Symbol = "~*", OpName = "PTR_CONV", OpCode = OP_PTR_CONV },
            new TokenPrefix() { Symbol = "=>", OpName = "MOVE_PTR_AS", OpCode = OP_MOVE_PTR_AS },
            new TokenPrefix() { Symbol = "~~", OpName = "SIZE_OF", OpCode = OP_SIZE_OF },
            new TokenPrefix() { Symbol = "[$", OpName = "LOAD_PROPERTY", OpCode = OP_LOAD_PROPERTY },
            new TokenPrefix() { Symbol = "]$", OpName = "STORE_PROPERTY", OpCode = OP_STORE_PROPERTY },
            new TokenPrefix() { Symbol = "[%", OpName = "LOAD_FIELD", OpCode = OP_LOAD_FIELD },
            new TokenPrefix() { Symbol = "]%", OpName = "STORE_FIELD", OpCode = OP_STORE_FIELD },
            new TokenPrefix() { Symbol = ":$", OpName = "EVENT_HANDLER", OpCode = OP_EVENT_HANDLER },
            new TokenPrefix() { Symbol = "&&", OpName = "AND", OpCode = OP_AND },
            new TokenPrefix() { Symbol = "||", OpName = "OR", OpCode = OP_OR },

            // Normal Symbols below
            new TokenPrefix() { Symbol = "+", OpName = "ADD", OpCode = OP_ADD, MustBeNaked = true },
            new TokenPrefix() { Symbol = "-", OpName = "SUB", OpCode = OP_SUB, MustBeNaked = true },
            new TokenPrefix() { Symbol = "*", OpName = "MUL", OpCode = OP_MUL },
            new TokenPrefix() { Symbol = "/", OpName = "DIV", OpCode = OP_DIV },
            new TokenPrefix() { Symbol = "%", OpName = "MOD", OpCode = OP_MOD },
            new TokenPrefix() { Symbol = "]", OpName = "STORE", OpCode = OP_STORE },
            new TokenPrefix() { Symbol = "[", OpName = "LOAD", OpCode = OP_LOAD },
            new TokenPrefix() { Symbol = "^", OpName = "POP", OpCode = OP_POP },
            new TokenPrefix() { Symbol = "?", OpName = "IF", OpCode = OP_IF, RequireCodeBlock = true },
            new TokenPrefix() { Symbol = "!", OpName = "RET", OpCode = OP_RET },
            new TokenPrefix() { Symbol = ".", OpName = "DUP", OpCode = OP_DUP, MustBeNaked = true },
            new TokenPrefix() { Symbol = "<", OpName = "CALL", OpCode = OP_CALL },
            new TokenPrefix() { Symbol = "~", OpName = "PRIM_CONV", OpCode = OP_PRIM_CONV },
            new TokenPrefix() { Symbol = "&", OpName = "LOAD_ADDRESS", OpCode = OP_LOAD_ADDRESS },
            // The last one is literal
            new TokenPrefix() { Symbol = "", OpName = "LOAD_LITERAL", OpCode = OP_LOAD_LITERAL },
        };

        /// <summary>
        /// Gets a the Symbol of the current prefix. e.g ']' for STORE opcode.
        /// </summary>
        public string Symbol { get; private set; }

        /// <summary>
        /// Gets the name of the current prefix. e.g STORE for store opcode.
        /// </summary>
        public string OpName { get; private set; }

        /// <summary>
        /// Gets the opcode of the current prefix.
        /// </summary>
        public byte OpCode { get; private set; }

        /// <summary>
        /// Gets if the remaining part of the token has a code block attached. e.g for ?{ ... }, "{...}" is the code block.
        /// </summary>
        public bool RequireCodeBlock { get; private set; }

        /// <summary>
        /// Define if this operator can only be used naked if there's no additional tokens in the line.
        /// For example if this is set and the opcode is +: `+ 2 5`, `2 + 5` and `2 5 +` is fine. But `+ 2 5 +` is not.
        /// </summary>
        public bool MustBeNaked { get; private set; }

        public override string ToString()
        {
            return string.Format("{2},{1},{0}", this.Symbol, this.OpName, this.OpCode.ToString("x2"));
        }
    }

    internal sealed class DecodedToken
    {
        /// <summary>
        /// Gets the converted tokenprefix.
        /// 
        /// </summary>
        public TokenPrefix Prefix { get; private set; }
        /// <summary>
        /// Gets the remaining part of the token that is not part of the token prefix.
        /// </summary>
        public string Remaining { get; private set; }
        /// <summary>
        /// Gets the code block of the current token if exists. A code block is the contents of the targets inside "{" and "}".
        /// For example in token ? {...}, the "{...}" can be used in the code block.
        /// </summary>
        public System.Collections.Generic.IList<DecodedToken> CodeBlock { get; private set; }

        public DecodedToken(TokenPrefix prefix, string remaining, System.Collections.Generic.IList<DecodedToken> codeBlock)
        {
            this.Prefix = prefix;
            this.Remaining = remaining;
            this.CodeBlock = codeBlock;
        }

        /// <summary>
        /// Emits the opcode byte, then operand bytes that depend on the opcode, then the code block
        /// if any, as ID_CODE_BLOCK, an Int32 byte length and the block's compiled bytes.
        /// </summary>
        public byte[] Compile(CompileTimeVariableTable localTable, CompileTimeVariableTable globalTable, StringListBuilder sl)
        {
            // Sanity check
            if (this.Prefix.RequireCodeBlock && this.CodeBlock == null)
            {
                throw new Exception("No code block provided for token: " + this.ToString());
            }

            if (!this.Prefix.RequireCodeBlock && this.CodeBlock != null)
            {
                throw new Exception("Code block found in token but not required: " + this.ToString());
            }

            // Begin compilation
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);

            // Write opcode first
            bw.Write(this.Prefix.OpCode);

            // Write additional content
            switch (this.Prefix.OpCode)
            {
                case TokenPrefix.ID_NAME_ALIAS:
                    {
                        // Create a new alias in the current string builder
                        // The aliases must be defined after the string manager is loaded, and must be loaded before any opcode's are compiled.
                        var parts = Remaining.Split('=');
                        sl.CreateAlias(parts[0], parts[1]);
                        break;
                    }
                case TokenPrefix.OP_LOAD_LITERAL:
                    {
                        // Write extra literal if exist
                        if (this.Remaining.Length > 0)
                        {
                            bw.Write(CompileLiteral(Remaining));
                        }

                        break;
                    }
                case TokenPrefix.OP_STORE:
                case TokenPrefix.OP_STORE_AND_POP:
                case TokenPrefix.OP_LOAD:
                case TokenPrefix.OP_STORE_INDIRECT_AND_POP:
                case TokenPrefix.OP_STORE_INDIRECT:
                case TokenPrefix.OP_LOAD_INDIRECT:
                case TokenPrefix.OP_LOAD_ADDRESS:
                    {
                        // Resolve variable address
                        var addr = GetOrCreateIndexForVariable(this.Remaining, localTable, globalTable);
                        // Variable slots are written as 16-bit indexes, which caps each table at
                        // 65536 variables.
                        bw.Write(addr);
                        break;
                    }
                case TokenPrefix.OP_CALL_INSTANCE:
                    {
                        // Resolve instance method:
                        // Syntax: <$"method name"/argc
                        // Stack: - Methodinfo - target - .... (argument) 
                        Remaining = sl.GetAlias(Remaining);     // Resolve alias
                        var parts = Remaining.Split('/');
                        if (parts.Length != 2)
                            throw new Exception("Failed to resolve a instance method call.");

                        byte argc = 0;
                        if (!byte.TryParse(parts[1], out argc))
                            throw new Exception("Failed to resolve the argument count for a instance method call.");
                        // The argument count comes from the text after '/' and must fit in a byte
                        // (0..255).
                        bw.Write(argc);     // Byte, arg count

                        var mid = sl.GetOrCreateEntryForString(parts[0]);
                        bw.Write(mid);        // Int32: method name index in SL

                        break;
                    }
                case TokenPrefix.OP_CALL_STATIC:
                    {
                        // Resolve static call instructions:
                        // Syntax: <$$class_name.method_name/argc
                        // Stack: - (.... arguments)
                        // Will need two string index
                        Remaining = sl.GetAlias(Remaining);     // Resolve alias
                        var parts = Remaining.Split('/');
                        if (parts.Length != 2)
                            throw new Exception("Failed to resolve a static method call.");

                        byte argc = 0;
                        if (!byte.TryParse(parts[1], out argc))
                            throw new Exception("Failed to resolve the argument count for a static method call.");
                        bw.Write(argc);     // Byte, arg count

                        parts = parts[0].Split('.');
                        if (parts.Length != 2)
                            throw new Exception("Failed to resolve the class name and method name for a static method call.");
                        // In class names ':' stands for '.' and '@' for ','. This keeps '.' free
                        // for splitting class from member, e.g. "System:Math.Max/2".
                        var cid = sl.GetOrCreateEntryForString(sl.GetAlias(parts[0]).Replace(':', '.').Replace('@', ','));
                        var funcname = parts[1];
                        int mid = 0;
                        bw.Write(cid);
                        mid = sl.GetOrCreateEntryForString(funcname);
                        bw.Write(mid);
                        break;
                    }
                case TokenPrefix.OP_LOAD_STATIC_PROPERTY:
                case TokenPrefix.OP_STORE_STATIC_PROPERTY:
                case TokenPrefix.OP_LOAD_STATIC_FIELD:
                case TokenPrefix.OP_STORE_STATIC_FIELD:
                case TokenPrefix.OP_STORE_STATIC_FIELD_AND_POP:
                case TokenPrefix.OP_STORE_STATIC_PROPERTY_AND_POP:
                    {
                        // A special case of field access:
                        // <Static Class Name>.<Field or Property Name>
                        Remaining = sl.GetAlias(Remaining);     // Resolve alias
                        var parts = Remaining.Split('.');
                        if (parts.Length != 2)
                            throw new Exception("Failed to resolve the class name and field/property name for a static member.");
                        var cid = sl.GetOrCreateEntryForString(sl.GetAlias(parts[0]).Replace(':', '.').Replace('@', ','));
                        var fieldname = parts[1];
                        int mid = 0;
                        bw.Write(cid);
                        mid = sl.GetOrCreateEntryForString(fieldname);
                        bw.Write(mid);

                        break;
                    }
                case TokenPrefix.OP_CALL:
                    {
                        // Resolve the method call by resolving the method name in process class func table
                        Remaining = sl.GetAlias(Remaining);     // Resolve alias
                        var index = sl.GetOrCreateEntryForString(Remaining);
                        bw.Write(index);
                        break;
                    }
                case TokenPrefix.OP_PRIM_CONV:
                case TokenPrefix.OP_MOVE_PTR_AS:
                case TokenPrefix.OP_SIZE_OF:
                    {
                        // Resolve Primitive types
                        var t = ResolvePrimitiveTypeSymbol(this.Remaining);
                        // Null is the "unknown symbol" marker here, so no valid type symbol may
                        // map to Null.
                        if (t == HSVariable.HSVType.Null)
                            throw new Exception("Unknown primitive type: " + this.Remaining);

                        bw.Write((byte)t);
                        break;
                    }
                case TokenPrefix.OP_SYS_CALL:
                    {
                        // Resolve Sys calls
                        Remaining = sl.GetAlias(Remaining);
                        var sc = ResolveSystemCall(this.Remaining);
                        bw.Write((byte)sc);
                        break;
                    }
                case TokenPrefix.OP_NEW_OBJ:
                    {
                        Remaining = sl.GetAlias(Remaining);     // Resolve alias
                        // Resolve constructor
                        var parts = Remaining.Split('/');
                        if (parts.Length != 2)
                            throw new Exception("Failed to resolve a constructor call.");

                        byte argc = 0;
                        if (!byte.TryParse(parts[1], out argc))
                            throw new Exception("Failed to resolve the argument count for a constructor call.");
                        bw.Write(argc);     // Byte, arg count

                        // NEW_OBJ Opcode is expecting a raw class name
                        var typeNameIndex = sl.GetOrCreateEntryForString((sl.GetAlias(parts[0])).Replace(':', '.').Replace('@', ','));
                        bw.Write(typeNameIndex);

                        break;
                    }
                case TokenPrefix.OP_PTR_CONV:
                    {
                        var parts = this.Remaining.Split('|');
                        if (parts.Length != 2)
                            throw new Exception("Failed to resolve a PTR_CONV operation.");

                        var ptrType = ResolvePrimitiveTypeSymbol(parts[0]);
                        if (ptrType == HSVariable.HSVType.Null)
                            throw new Exception("Unknown primitive type: " + parts[0]);

                        bw.Write((byte)ptrType);

                        ushort vaddr = GetOrCreateIndexForVariable(parts[1], localTable, globalTable);
                        bw.Write(vaddr);
                        break;
                    }
                case TokenPrefix.OP_LOAD_PROPERTY:
                case TokenPrefix.OP_STORE_PROPERTY:
                case TokenPrefix.OP_STORE_PROPERTY_AND_POP:
                case TokenPrefix.OP_LOAD_FIELD:
                case TokenPrefix.OP_STORE_FIELD:
                case TokenPrefix.OP_STORE_FIELD_AND_POP:
                    {
                        Remaining = sl.GetAlias(Remaining);     // Resolve alias
                        var stridx = sl.GetOrCreateEntryForString(Remaining);
                        bw.Write(stridx);
                        break;
                    }
                case TokenPrefix.OP_EVENT_HANDLER:
                    {
                        // Resolve +=, -=
                        var isRemove = false;
                        // Tries "+=" first. Only when it does not split into exactly two parts is
                        // it treated as a removal with "-=".
                        var parts = this.Remaining.Split(new[] { "+=" }, StringSplitOptions.None);
                        if (parts.Length != 2)
                        {
                            isRemove = true;
                            parts = this.Remaining.Split(new[] { "-=" }, StringSplitOptions.None);
                        }

                        if (parts.Length != 2)
                            throw new Exception("Cannot resolve event hander: " + this.Remaining);
                        // Written as one byte (1 for removal, 0 for addition), followed by the
                        // event and handler string indexes.
                        bw.Write(isRemove);
                        var strIdxEvent = sl.GetOrCreateEntryForString(sl.GetAlias(parts[0]));
                            bw.Write(strIdxEvent);
                        var strIdxHandler = sl.GetOrCreateEntryForString(sl.GetAlias(parts[1]));
                            bw.Write(strIdxHandler);

                        break;
                    }
            }

            // Continue to compile code block if it exists.
            if (this.Prefix.RequireCodeBlock)
            {
                // Compile it first.
                var blockStream = new MemoryStream(256);
                // Nested tokens share the same variable tables and string list, so indexes stay
                // the same across blocks.
                for (int i = 0; i < this.CodeBlock.Count; i++)
                {
                    var token = CodeBlock[i];
                    var bytes = token.Compile(localTable, globalTable, sl);
                    blockStream.Write(bytes, 0, bytes.Length);
                }
                var blockBytes = blockStream.ToArray();
                blockStream.Dispose();

                bw.Write(TokenPrefix.ID_CODE_BLOCK);
                // The Int32 length written before the block lets the block bytes be skipped
                // without decoding them.
                bw.Write(blockBytes.Length);
                bw.Write(blockBytes);
            }

            var rt = ms.ToArray();
            ms.Dispose();

            return rt;
        }

        private UInt16 GetOrCreateIndexForVariable(string v, CompileTimeVariableTable localTable, CompileTimeVariableTable globalTable)
        {
            // A leading '!' marks a global; a lone "!" is treated as a local name.
            if (v.Length > 1 && v[0] == '!')
            {
                // Global variable
                return globalTable.GetOrCreateIndexForVariable(v);
            }
            else
            {
                // Local variable
                return localTable.GetOrCreateIndexForVariable(v);
            }
        }

        public static SystemCall ResolveSystemCall(string s)
        {
            switch (s)
            {
                case "sleep":
                    return SystemCall.Sleep;
                case "mttask":
                    return SystemCall.MTTask;
                case "lock":
                    return SystemCall.Lock;
                case "unlock":
                    return SystemCall.Unlock;
                default:
                    throw new Exception("Unknown SYS_CALL: " + s);
            }
        }

        /// <summary>
        /// Encodes a literal as a type byte followed by its value. Earlier rules win: "5" is always
        /// Int, and only values outside the Int range fall through to Long, then UInt64, then
        /// Double.
        /// </summary>
        public static byte[] CompileLiteral(string s)
        {
            // Literal resolve order: (highest to lowest)
            // 1. String: "xxx"
            // 2. Int
            // 3. true, false, n
            // 4. Long
            // 5. UInt64
            // 6. Double
            if (string.IsNullOrEmpty(s))
            {
                throw new Exception("Empty literal.");
            }

            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);

            bool resolved = false;
            // 1. String resolve
            // " at beginning and at end
            if (s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"')
            {
                bw.Write((byte)LiteralType.String);
                // Resolve the content
                bw.Write(s.Length == 2 ? "" : s.Substring(1, s.Length - 2));
                resolved = true;
            }

            // 2. Int
            int ires;
            if (!resolved && int.TryParse(s, out ires))
            {
                bw.Write((byte)HSVariable.HSVType.Int);
                bw.Write(ires);
                resolved = true;
            }

            // 3. true, false, n
            if (!resolved && s.Length == 1)
            {
                switch (s.ToLower())
                {
                    case "t":
                        bw.Write((byte)HSVariable.HSVType.Bool);
                        bw.Write(true);
                        resolved = true;
                        break;
                    case "n":
                        bw.Write((byte)HSVariable.HSVType.Null);
                        resolved = true;
                        break;
                    case "f":
                        bw.Write((byte)HSVariable.HSVType.Bool);
                        bw.Write(false);
                        resolved = true;
                        break;
                }
            }

            // 4. Long
            long lres;
            if (!resolved && long.TryParse(s, out lres))
            {
                bw.Write((byte)HSVariable.HSVType.Long);
                bw.Write(lres);
                resolved = true;
            }

            // 5. UInt64
            UInt64 ulres;
            if (!resolved && UInt64.TryParse(s, out ulres))
            {
                bw.Write((byte)HSVariable.HSVType.ULong);
                bw.Write(ulres);
                resolved = true;
            }

            // 6. Double
            double dres;
            // double.TryParse uses the invariant culture, so the decimal separator is always '.'
            // regardless of the device locale.
            if (!resolved && double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dres))
            {
                bw.Write((byte)HSVariable.HSVType.Double);
                bw.Write(dres);
                resolved = true;
            }
            
            if (resolved)
            {
                var rt = ms.ToArray();
                ms.Dispose();
                return rt;
            }
            else
            {
                throw new Exception("Cannot resolve literal: " + s);
            }
        }

        private static HSVariable.HSVType ResolvePrimitiveTypeSymbol(string s)
        {
            switch (s)
            {
                case "by":
                    return HSVariable.HSVType.Byte;
                case "sby":
                    return HSVariable.HSVType.SByte;
                case "s":
                    return HSVariable.HSVType.Short;
                case "us":
                    return HSVariable.HSVType.UShort;
                case "i":
                    return HSVariable.HSVType.Int;
                case "ui":
                    return HSVariable.HSVType.UInt;
                case "l":
                    return HSVariable.HSVType.Long;
                case "ul":
                    return HSVariable.HSVType.ULong;
                case "f":
                    return HSVariable.HSVType.Float;
                case "d":
                    return HSVariable.HSVType.Double;
                case "b":
                    return HSVariable.HSVType.Bool;
                case "p":
                    return HSVariable.HSVType.IntPtr;
                default:
                    return HSVariable.HSVType.Null;
            }
        }

        public override string ToString()
        {
            return string.Format("{0}|{1}{2}", this.Prefix, this.Remaining, this.CodeBlock == null ? "" : "{...}");
        }
    }
}
