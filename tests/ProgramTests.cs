/*
 * Runs the OutlookChecker entry point in-process and checks what it prints to the console: "false"
 * with no arguments, an empty line for the version flags, and an "Illegal call." usage text
 * otherwise.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace OutlookChecker.Tests
{
    public class ProgramTests
    {
        private static string Run(params string[] args)
        {
            var output = new StringWriter();
            // Console output is redirected process-wide and never restored, so each Run call sets
            // up its own writer.
            Console.SetOut(output);
            // The args array is passed as one element of the invoke array, so it arrives as the
            // entry point's single string[] parameter.
            Assembly.Load("OutlookChecker").EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        [Fact]
        public void NoArgumentsPrintsFalseInLowerCase()
        {
            Assert.Equal("false" + Environment.NewLine, Run());
        }

        [Theory]
        [InlineData("-version")]
        [InlineData("-v")]
        public void VersionPrintsEmptyLineWithoutOutlook(string flag)
        {
            Assert.Equal(Environment.NewLine, Run(flag));
        }

        [Fact]
        public void OtherArgumentsPrintUsage()
        {
            Assert.StartsWith("Illegal call.", Run("a", "b"));
            Assert.StartsWith("Illegal call.", Run("a"));
        }
    }
}
