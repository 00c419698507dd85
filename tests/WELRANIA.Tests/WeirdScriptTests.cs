/*
 * Compiles short WeirdScript texts with ScriptCompiler.CompileText and runs one function at a time
 * on a ScriptInstance, checking return values, culture-independent parsing, calls into .NET
 * members, and the errors raised at compile time and at run time.
 */
using System;
using System.Globalization;
using WELRANIA.WeirdScript;
using Xunit;

namespace WELRANIA.Tests
{
    public class WeirdScriptTests
    {
        /// <summary>
        /// Each call compiles a fresh instance and disposes it afterwards, so nothing set by one
        /// call is kept for the next; the call must also report a return value.
        /// </summary>
        private static object Run(string script, string function, params object[] args)
        {
            using (var instance = new ScriptInstance(ScriptCompiler.CompileText(script)))
            {
                bool hasRet;
                var ret = instance.ExecuteFunction(function, out hasRet, args);
                Assert.True(hasRet);
                return ret;
            }
        }

        [Fact]
        public void CompiledFunctionRunsWithArgumentsLoopGlobalAndDotNetCall()
        {
            // Expected results follow below; remember stores its argument in a global and gets it
            // back through a call to read in the same run.
            const string script = @"
@sub:a:b; [b; [a; -; !;
@sumBelow:n; 0; ]^s; [n; >#{[s; +; ]^s}; [s; !;
@remember:v; [v; ]^!g; <read; !;
@read; [!g; !;
@same:a:b; [a; [b; ==; !;
@max:a:b; [b; [a; <$$System:Math.Max/2; !";
            Assert.Equal(4, Run(script, "sub", 7, 3));
            Assert.Equal(10, Run(script, "sumBelow", 5));
            Assert.Equal("kept", Run(script, "remember", "kept"));
            Assert.Equal(true, Run(script, "same", 2, 2));
            Assert.Equal(false, Run(script, "same", 2, 3));
            Assert.Equal(9, Run(script, "max", 4, 9));
        }

        [Fact]
        public void BlockEndingInANewlineAndAFractionalLiteralCompileTheSameEverywhere()
        {
            // Putting the block over several indented lines must give the same 10 as the
            // single-line sumBelow in the previous test.
            Assert.Equal(10, Run("@sumBelow:n; 0; ]^s; [n; >#{\n    [s; +; ]^s\n}; [s; !", "sumBelow", 5));

            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");   // ',' is its decimal separator
            try
            {
                // The literal must still parse as 1.5 under de-DE, so the parsing does not depend
                // on the current culture; finally restores the culture for other tests.
                Assert.Equal(1.5, Run("@half; 1.5; !", "half"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DotNetCallsLeaveOutOptionalParameters()
        {
            // The JsonArray constructor, JsonDocument.Parse and string.Split with a string
            // separator each take an optional parameter, and the script leaves that parameter out.
            const string script = @"
@array; #$System:Text:Json:Nodes:JsonArray@System:Text:Json/0; !;
@parse:j; [j; <$$System:Text:Json:JsonDocument@System:Text:Json.Parse/1; !;
@split:s; "" ""; [s; <$Split/1; !";
            Assert.IsType<System.Text.Json.Nodes.JsonArray>(Run(script, "array"));
            Assert.Equal(2, ((System.Text.Json.JsonDocument)Run(script, "parse", "[1,2]")).RootElement.GetArrayLength());
            Assert.Equal(new[] { "a", "b" }, Run(script, "split", "a b"));
        }

        [Theory]
        [InlineData("@f; \"open; !")]
        [InlineData("@f; ?[x; !")]
        [InlineData("@f; }; !")]
        [InlineData("@f; !; @f; !")]
        public void MalformedScriptIsACompileError(string script)
        {
            Assert.Throws<ScriptCompiler.CompileError>(() => ScriptCompiler.CompileText(script));
        }

        [Fact]
        public void RuntimeErrorsNameTheirCause()
        {
            using (var instance = new ScriptInstance(ScriptCompiler.CompileText("@f; [never; !; @g; <$$No:Such.Type/0; !")))
            {
                bool hasRet;
                // f reads a variable that is never assigned; calling f with an extra argument and
                // calling an unknown function must also throw.
                var undefined = Assert.Throws<ScriptInstance.RuntimeError>(() => instance.ExecuteFunction("f", out hasRet));
                Assert.Contains("undefined variable", undefined.Message);
                Assert.Throws<ScriptInstance.RuntimeError>(() => instance.ExecuteFunction("f", out hasRet, 1));
                Assert.Throws<ScriptInstance.RuntimeError>(() => instance.ExecuteFunction("missing", out hasRet));

                // Running the call twice checks that the second lookup of the missing type fails
                // with the same message as the first.
                instance.TypeResolver = new WELRANIA.Utils.Serialization.WELRANIAGenericTypeResolver(false);
                for (int i = 0; i < 2; i++)
                {
                    var unresolved = Assert.Throws<ScriptInstance.RuntimeError>(() => instance.ExecuteFunction("g", out hasRet));
                    Assert.Contains("Cannot resolve type", unresolved.Message);
                }
            }
        }
    }
}
