/*
 * Exercises Utilities with xUnit: the log-line prefix for each level, splitting and
 * colon-delimiting of MAC lists, and the printable-character check. The logging tests read back
 * the last line of the log file in the temp folder, so each assertion expects WriteLog to have
 * appended its line before it returns.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace commonServices.Tests
{
    // One class, so the tests that share the temp-folder log file never run at the same time.
    public class UtilitiesTests
    {
        private static string[] readLog()
        {
            return File.ReadAllLines(Path.GetTempPath() + "dlcUtilityLog.log");
        }

        [Theory]
        [InlineData(Utilities.LogLevels.Info, "INFO::")]
        [InlineData(Utilities.LogLevels.Warning, "WARN::")]
        [InlineData(Utilities.LogLevels.Debug, "DBUG::")]
        [InlineData((Utilities.LogLevels)3, "DBUG::")]
        public void WriteLogAppendsPrefixedLine(Utilities.LogLevels level, string prefix)
        {
            Utilities.WriteLog(level, "WriteLog test " + prefix);

            string line = readLog().Last();
            Assert.StartsWith(prefix, line);
            Assert.EndsWith("::WriteLog test " + prefix, line);
        }

        [Fact]
        public void getDelimitedMacAddressSplitsAndDelimits()
        {
            Assert.Equal(new string[] { "00:11:22:33:44:55", "AA:BB:CC:DD:EE:FF" }, Utilities.getDelimitedMacAddress("001122334455,AABBCCDDEEFF"));
            // Empty pieces between commas yield no addresses.
            Assert.Empty(Utilities.getDelimitedMacAddress(",,"));
        }

        [Theory]
        [InlineData("!09AZaz~", false)]
        [InlineData("0011 22334455", true)]
        [InlineData("\u212A", true)]
        public void containsNonPrintableCharsKeepsToRange(string inputStr, bool expected)
        {
            Assert.Equal(expected, Utilities.containsNonPrintableChars(inputStr));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void containsNonPrintableCharsLogsNullOrEmpty(string inputStr)
        {
            // A known line is written first, so the debug line checked below can only come from
            // this call.
            Utilities.WriteLog(Utilities.LogLevels.Info, "before empty input");

            Assert.False(Utilities.containsNonPrintableChars(inputStr));
            string line = readLog().Last();
            Assert.StartsWith("DBUG::", line);
            Assert.EndsWith("::Utilities::containsNonPrintableChars() Input string is NULL or empty", line);
        }
    }
}
