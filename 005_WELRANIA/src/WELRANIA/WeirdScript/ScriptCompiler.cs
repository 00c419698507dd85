/*
 * Compiles script text into one byte image in stages. PreParseToken cuts the text into pieces at
 * commas and semicolons that sit outside quotes and braces, and DecodeToken matches each piece to
 * a known token prefix, recursing into brace blocks. SplitFunction groups the tokens into
 * functions, and each function is compiled against one shared string list and one global variable
 * table. AssembleWholeScript then writes the header and the function records. Tokens outside every
 * function form a dummy function that is compiled, so its strings and globals are registered, but
 * never written out; any failure along the way surfaces as CompileError.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;

namespace WELRANIA.WeirdScript {
    public static class ScriptCompiler {
        #region Compiler
        /// <summary>
        /// Returns null for input that is empty or all whitespace; otherwise it returns the
        /// compiled image or throws CompileError.
        /// </summary>
        public static byte[] CompileText(string text) {
            text = text.Trim();
            // Checked after trimming, so input such as spaces and newlines alone also returns null
            // rather than an image.
            if (text.Length == 0) { return null; }
            try {
                StringPortion sp = new StringPortion();
                sp.StartIndex = 0;
                // EndIndex is inclusive, so the portion covers the whole trimmed text; every later
                // stage uses the same inclusive convention.
                sp.EndIndex = text.Length - 1;
                sp.String = text;
                IList<StringPortion> preParsedTokenList = PreParseToken(sp);
                IList<DecodedToken> decodedTokenList = DecodeToken(preParsedTokenList, true);
                IList<Function> functionList = SplitFunction(decodedTokenList);
                StringListBuilder sl;
                CompileTimeVariableTable globalTable;
                // sl and globalTable are filled as a side effect of compiling every function, the
                // dummy included, so they are complete only once this call returns and can then be
                // written ahead of the function records.
                IList<CompiledFuntion> compiledFunctions = CompileFunctionList(functionList, out sl, out globalTable);
                return AssembleWholeScript(compiledFunctions, sl, globalTable);
            } catch (Exception ex) {
                // Every exception from any stage, including the plain Exception thrown for syntax
                // problems, is wrapped with its message kept and the original as the inner
                // exception.
                throw new CompileError(ex.Message, ex);
            }
        }
        /// <summary>
        /// The exception type CompileText throws for any failure once the input is not empty.
        /// </summary>
        public sealed class CompileError : Exception {
            public CompileError(string msg, Exception inner) : base(msg, inner) { }
        }
        #endregion
        #region AssembleWholeScript
        /// <summary>
        /// Image layout, in order: the bytes R, T, S; the string list bytes; the global variable
        /// count as a ushort; the function count as a ushort. Then, per function: its name entry
        /// (int), local variable count (ushort), parameter count (byte), each parameter index
        /// (ushort), body length (int) and body bytes. BinaryWriter writes the numbers
        /// little-endian.
        /// </summary>
        private static byte[] AssembleWholeScript(IList<CompiledFuntion> compiledFunctions, StringListBuilder sl, CompileTimeVariableTable globalTable) {
            MemoryStream ms = new MemoryStream(2048);
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write((byte)'R'); bw.Write((byte)'T'); bw.Write((byte)'S');
            bw.Write(sl.ToByteArray()); // Write string list
            // IndexCount is the number of distinct global names, not the highest index; the
            // indexes themselves start at 50000.
            bw.Write(globalTable.IndexCount); // Write global variable count
            bw.Write((ushort)compiledFunctions.Count); // Write function count
            for (int i = 0; i < compiledFunctions.Count; i++) {
                CompiledFuntion cf = compiledFunctions[i];
                // Entry of the function's name in the string list written above.
                bw.Write(cf.NameEntry); // Write name entry index
                bw.Write(cf.VariableCount); // Write var count
                // Fits in a byte because SplitFunction rejects more than 255 parameters.
                bw.Write((byte)cf.ParameterIndexes.Length); // Write param count
                for (int j = 0; j < cf.ParameterIndexes.Length; j++) {
                    bw.Write(cf.ParameterIndexes[j]); // Write param indexes
                }
                // The length prefix is needed because writing a byte array adds no length of its
                // own, so a reader can find where the next record starts.
                bw.Write(cf.Body.Length); // Write code length
                bw.Write(cf.Body); // Write code
            }
            // ToArray copies the written bytes, so disposing the stream afterwards leaves the
            // result intact.
            byte[] ret = ms.ToArray(); ms.Dispose();
            return ret;
        }
        #endregion
        #region Compiler internal
        /// <summary>
        /// Compiles functions in list order, so the dummy at index 0 registers its globals before
        /// any named function does; only named functions are returned.
        /// </summary>
        private static IList<CompiledFuntion> CompileFunctionList(IList<Function> functions, out StringListBuilder sl, out CompileTimeVariableTable globalTable) {
            sl = new StringListBuilder();
            // Globals are numbered from 50000 while each function's locals start at 0, so an index
            // tells the two kinds apart as long as a function uses fewer than 50000 local names.
            globalTable = new CompileTimeVariableTable(CompileTimeVariableTable.GLOBAL_VAR_STARTING_INDEX);
            List<CompiledFuntion> cfs = new List<CompiledFuntion>(functions.Count);
            for (int i = 0; i < functions.Count; i++) {
                Function f = functions[i];
                CompiledFuntion cf = f.Compile(sl, globalTable);
                // The dummy is compiled only for its effect on sl and globalTable; its body bytes
                // are discarded.
                if (!f.IsCompilerDummyFunction) {
                    cfs.Add(cf);
                }
            }
            return cfs;
        }
        /// <summary>
        /// Splits the flat token list at function-entry tokens. Tokens before the first entry go to
        /// the dummy function, and each entry's body is every token after it up to the next entry
        /// or the end. Example with tokens A, F1, B, C, F2, D: A goes to the dummy, F1 gets B and C
        /// when F2 is reached, and F2 gets D at the extra final step.
        /// </summary>
        private static IList<Function> SplitFunction(IList<DecodedToken> decoded) {
            // Functions are splitted here.
            List<DecodedToken> unescapedList = new List<DecodedToken>(0);
            // unescapedList is filled by the loop after this Function is built; the dummy keeps a
            // reference to the same list, so it ends up holding every top-level token.
            Function fDummy = new Function("@@$$compiler__generated&&", new string[0], unescapedList, isCompilerDummyFunction: true);
            List<Function> ret = new List<Function>();
            ret.Add(fDummy); // Emit dummy function
            HashSet<string> funcNames = new HashSet<string>();
            int funcStartIndex = -1;
            // The loop runs one extra step with ID_CODE_END so the last open function gets closed.
            for (int i = 0; i < decoded.Count + 1; i++) {
                // The extra step past the end has no token, so ID_CODE_END stands in for an
                // opcode.
                byte thisTokenCommand = i == decoded.Count ? TokenPrefix.ID_CODE_END : decoded[i].Prefix.OpCode;
                if (funcStartIndex >= 0) {
                    // A function runs until the next definition or the end; a closing definition
                    // also opens the next function because funcStartIndex moves to it.
                    if (thisTokenCommand == TokenPrefix.ID_CODE_END || thisTokenCommand == TokenPrefix.ID_FUNC_ENTRY) {
                        // End of the last function.
                        DecodedToken dt = decoded[funcStartIndex];
                        // The entry's text is a name and parameters separated by colons. "add:x:y"
                        // gives the name add and the parameters x and y. "f:" gives one empty
                        // parameter, which fails later when its index is requested.
                        string[] wholeParamList = dt.Remaining.Split(':');
                        string funcName = wholeParamList[0];
                        // Names are compared with the default ordinal string comparison, so names
                        // that differ only in case are both accepted.
                        if (funcNames.Contains(funcName)) { throw new Exception("Duplicated function name: " + funcName); }
                        // The limit counts the name too, so at most 255 parameters pass, matching
                        // the single byte written for the count.
                        if (wholeParamList.Length > 256) { throw new Exception("Too many parameters: " + funcName); }
                        funcNames.Add(funcName);
                        var funcBody = new List<DecodedToken>();
                        // Copies the tokens strictly between the entry and position i; an entry
                        // followed directly by another entry or by the end gets an empty body.
                        funcBody.AddRange(decoded, funcStartIndex + 1, i - (funcStartIndex + 1));
                        ret.Add(new Function(funcName, wholeParamList.Skip(1).ToArray(), funcBody));
                        // When the token at i is another entry, the next function starts here; at
                        // the end the value is no longer read.
                        funcStartIndex = i;
                    }
                } else {
                    switch (thisTokenCommand) {
                        case TokenPrefix.ID_FUNC_ENTRY:
                            funcStartIndex = i;
                            break;
                        default:
                            // Guards the extra final step, which has no token to add.
                            if (i < decoded.Count) {
                                unescapedList.Add(decoded[i]);
                            }
                            break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Turns each piece into a DecodedToken using the first prefix in TokenPrefix.AllPrefixes
        /// that matches, so that array's order decides between prefixes that share leading
        /// characters. allowFunctionDefine is true only for the top-level call; nested blocks are
        /// decoded with false.
        /// </summary>
        private static IList<DecodedToken> DecodeToken(IList<StringPortion> preParsedTokenList, bool allowFunctionDefine) {
            List<DecodedToken> ret = new List<DecodedToken>(preParsedTokenList.Count);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < preParsedTokenList.Count; i++) {
                bool resolved = false;
                var thisStringportion = preParsedTokenList[i];
                for (int j = 0; j < TokenPrefix.AllPrefixes.Length; j++) {
                    #region Matches an all known token pattern
                    TokenPrefix def = TokenPrefix.AllPrefixes[j];
                    if (StartsWith(thisStringportion, def.Symbol)) {
                        // A prefix marked MustBeNaked matches only when the piece is exactly its
                        // symbol; otherwise the search moves on to later prefixes.
                        if (def.MustBeNaked && thisStringportion.Length != def.Symbol.Length) {
                            // Be naked but not naked
                            continue;
                        }
                        if (!allowFunctionDefine) {
                            // Function definitions are allowed only at the top level; inside code
                            // blocks, function entries and name aliases are rejected.
                            if (def.OpCode == TokenPrefix.ID_FUNC_ENTRY || def.OpCode == TokenPrefix.ID_NAME_ALIAS) { throw new Exception("Function definination found but not allowed."); }
                        }
                        // Single-line tokens keep the text after the symbol with escapes removed:
                        // a backslash is dropped and the character after it is kept as is. So a\,b
                        // becomes a,b, and a doubled backslash becomes one. PreParseToken already
                        // skipped the escaped character, so that comma did not split the piece.
                        if (!def.RequireCodeBlock) {
                            #region Single line command
                            bool rightBeforeBackSlash = false;
                            for (int k = thisStringportion.StartIndex + def.Symbol.Length; k <= thisStringportion.EndIndex; k++) {
                                char c = thisStringportion.String[k];
                                // rightBeforeBackSlash is cleared after the escaped character is
                                // appended, so only the first backslash of a pair is removed.
                                if (!rightBeforeBackSlash && c == '\\') {
                                    rightBeforeBackSlash = true;
                                    continue;
                                }
                                sb.Append(c);
                                rightBeforeBackSlash = false;
                            }
                            // Single-line tokens carry text and no nested block; block tokens
                            // carry the opposite.
                            ret.Add(new DecodedToken(def, sb.ToString(), null));
                            // sb is reused across tokens, so it must be cleared after each one.
                            sb.Clear();
                            #endregion
                        } else {
                            #region Multiline command
                            StringPortion tokenRemaning = new StringPortion();
                            tokenRemaning.StartIndex = thisStringportion.StartIndex + def.Symbol.Length;
                            tokenRemaning.EndIndex = thisStringportion.EndIndex;
                            tokenRemaning.String = thisStringportion.String;
                            // Requires the text after the symbol to be whitespace followed by a
                            // brace block, and keeps only the inside of that block.
                            tokenRemaning = tokenRemaning.ExtractCodeBlock(allowUnrelatedSymbolsBeforeCodeBlockStart: false);
                            IList<StringPortion> preParsedCommandBlock = PreParseToken(tokenRemaning);
                            // The block contents go through the same two stages again, with
                            // function definitions forbidden, so blocks can nest to any depth.
                            IList<DecodedToken> decodedCommandBlock = DecodeToken(preParsedCommandBlock, false);
                            ret.Add(new DecodedToken(def, null, decodedCommandBlock));
                            #endregion
                        }
                        resolved = true;
                        break;
                    }
                    #endregion
                }
                // Reached when no prefix matches; the whole piece text goes into the message.
                if (!resolved) { throw new Exception("Unknown token: " + thisStringportion.ToString()); }
            }
            return ret;
        }
        #endregion
        #region Pre-parse
        /// <summary>
        /// Cuts a portion into pieces at commas and semicolons that are at brace level 0 and
        /// outside double quotes. It trims whitespace from both ends of every piece and drops empty
        /// pieces, and a backslash skips the next character wherever it appears. Example: in "  a b
        /// ;c" the leading spaces move the start to index 2, and the space before the semicolon is
        /// pending. So the first piece is indexes 2 to 4, "a b", and the last piece is "c".
        /// </summary>
        private static IList<StringPortion> PreParseToken(StringPortion sp) {
            List<StringPortion> ret = new List<StringPortion>();
            int currentStartIndex = sp.StartIndex;
            int pendingSpaceCount = 0;
            int codeBlockLevel = 0;
            bool quotedString = false;
            for (int i = sp.StartIndex; i <= sp.EndIndex; i++) {
                #region Ignore leftmost space
                // Leading whitespace is skipped by moving the piece's start forward, so the piece
                // begins at the first other character.
                if (currentStartIndex == i) {
                    switch (sp.String[i]) {
                        case '\t':
                        case ' ':
                        case '\r':
                        case '\n':
                            currentStartIndex++;
                            continue;
                    }
                }
                #endregion
                if (!quotedString) {
                    if (codeBlockLevel == 0) {
                        switch (sp.String[i]) {
                            case '\t':
                            case ' ':
                            case '\r':
                            case '\n':
                                // Whitespace is only counted here; any other character resets the
                                // count, so only whitespace directly before a separator or the end
                                // gets trimmed.
                                pendingSpaceCount++;
                                break;
                            case '"':
                                pendingSpaceCount = 0;
                                quotedString = true;
                                break;
                            case '\\':
                                pendingSpaceCount = 0;
                                // Skipping the next character keeps an escaped separator, quote or
                                // brace from taking effect. Because the count was reset, an
                                // escaped trailing space stays in the piece: a backslash followed
                                // by a space after "a" keeps both, and DecodeToken later leaves "a
                                // ".
                                i++;
                                break;
                            case ',':
                            case ';':
                                // Pending whitespace is subtracted so it is not part of the piece;
                                // for ";;" or a piece of only whitespace the end falls before the
                                // start, and nothing is added.
                                int thisEndIndex = i - 1 - pendingSpaceCount;
                                if (thisEndIndex >= currentStartIndex) {
                                    ret.Add(new StringPortion() { StartIndex = currentStartIndex, EndIndex = thisEndIndex, String = sp.String });
                                }
                                // The next piece starts after the separator; its leading
                                // whitespace is then skipped by the check at the top of the loop.
                                currentStartIndex = i + 1;
                                break;
                            case '{':
                                pendingSpaceCount = 0;
                                // Inside a block no whitespace is counted and separators are
                                // ignored, so the whole block stays in the current piece and is
                                // split later by DecodeToken's recursive call.
                                codeBlockLevel = 1;
                                break;
                            case '}':
                                throw new Exception("Unexpected code block end found.");
                            default:
                                pendingSpaceCount = 0;
                                break;
                        }
                    } else {
                        // Only braces, quotes and escapes matter inside a block; the level returns
                        // to 0 after the matching close brace.
                        switch (sp.String[i]) {
                            case '\\':
                                i++;
                                break;
                            case '"':
                                quotedString = true;
                                break;
                            case '{':
                                codeBlockLevel++;
                                break;
                            case '}':
                                codeBlockLevel--;
                                break;
                        }
                    }
                } else {
                    // Inside quotes only the closing quote and escapes are recognised, so
                    // separators and braces inside strings are kept.
                    switch (sp.String[i]) {
                        case '"':
                            quotedString = false;
                            break;
                        case '\\':
                            i++;
                            break;
                    }
                }
            }
            if (quotedString) { throw new Exception("String not closed."); }
            // The last piece has no separator after it, so it ends at the portion end minus
            // trailing whitespace; a trailing separator leaves nothing to add.
            if (currentStartIndex <= sp.EndIndex - pendingSpaceCount) { // Ignore rightmost empty string
                ret.Add(new StringPortion() { StartIndex = currentStartIndex, EndIndex = sp.EndIndex - pendingSpaceCount, String = sp.String });
            }
            return ret;
        }
        #endregion
        #region Helper
        /// <summary>
        /// Compares the portion's leading characters with value one by one, ordinally; a portion
        /// shorter than value never matches.
        /// </summary>
        private static bool StartsWith(this StringPortion sp, string value) {
            if ((sp.EndIndex - sp.StartIndex + 1) < value.Length) { return false; }
            for (int i = 0; i < value.Length; i++) {
                if (sp.String[sp.StartIndex + i] != value[i]) { return false; }
            }
            return true;
        }
        /// <summary>
        /// Finds the first brace block in the portion and returns the text strictly inside it.
        /// Nested blocks, quotes and escapes are tracked so inner braces do not end it early, and
        /// it returns at the matching close brace without reading further. Throws when no complete
        /// block exists, when the block is {} with nothing inside, or, with the flag false, when
        /// anything but whitespace comes before the opening brace.
        /// </summary>
        private static StringPortion ExtractCodeBlock(this StringPortion sp, bool allowUnrelatedSymbolsBeforeCodeBlockStart) {
            int currentStartIndex = 0;
            int codeBlockLevel = 0;
            bool quotedString = false;
            for (int i = sp.StartIndex; i <= sp.EndIndex; i++) {
                if (!quotedString) {
                    if (codeBlockLevel == 0) {
                        switch (sp.String[i]) {
                            case '\t':
                            case '\n':
                            case '\r':
                            case ' ':
                                break;
                            case '"':
                                quotedString = true;
                                break;
                            case '\\':
                                i++;
                                break;
                            case '{':
                                currentStartIndex = i + 1;
                                codeBlockLevel = 1;
                                break;
                            case '}':
                                throw new Exception("Unexpected code block end found.");
                            default:
                                if (!allowUnrelatedSymbolsBeforeCodeBlockStart) {
                                    throw new Exception("Symbol found before code block start.");
                                }
                                break;
                        }
                    } else {
                        switch (sp.String[i]) {
                            case '\\':
                                i++;
                                break;
                            case '"':
                                quotedString = true;
                                break;
                            case '{':
                                codeBlockLevel++;
                                break;
                            case '}':
                                codeBlockLevel--;
                                if (codeBlockLevel == 0) {
                                    // An empty block puts the start after the end; a block holding
                                    // only whitespace still passes.
                                    if (currentStartIndex > i - 1) { throw new Exception("Empty code block not found."); }
                                    return new StringPortion() { StartIndex = currentStartIndex, EndIndex = i - 1, String = sp.String };
                                }
                                break;
                        }
                    }
                } else {
                    switch (sp.String[i]) {
                        case '"':
                            quotedString = false;
                            break;
                        case '\\':
                            i++;
                            break;
                    }
                }
            }
            throw new Exception("Code block not found.");
        }
        /// <summary>
        /// Appends count items from source, starting at startIndex, in order; a count of 0 adds
        /// nothing.
        /// </summary>
        private static void AddRange<T>(this IList<T> list, IList<T> source, int startIndex, int count) {
            for (int i = 0; i < count; i++) {
                list.Add(source[startIndex + i]);
            }
        }
        #endregion
    }
}
