/*
 * Provides static helpers: appending timestamped, level-tagged lines to a log file in the temp
 * folder, splitting a comma-separated MAC address list and inserting colons, and detecting
 * characters outside the visible ASCII range. The character check writes to that log when given
 * null or empty input.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace commonServices
{
    public class Utilities
    {
        public enum LogLevels{ Info = 0, Warning = 1, Debug = 2};
        /// <summary>
        /// Serializes writers within this process so concurrent calls don't interleave lines or
        /// collide opening the file.
        /// </summary>
        private static readonly object LogMutex = new object();
        public static void WriteLog(LogLevels level, string logString)
        {
            lock (LogMutex)
            {
				string logFilename = Path.GetTempPath() + "dlcUtilityLog.log";
                // The true argument appends, so the log grows across calls and runs.
                StreamWriter writer = new StreamWriter(logFilename, true);
                logString = DateTime.Now + "::" + logString;

                switch (level)
                {
                    case LogLevels.Info:
                        writer.WriteLine("INFO::" + logString);
                        break;
                    case LogLevels.Warning:
                        writer.WriteLine("WARN::" + logString);
                        break;
                    case LogLevels.Debug:
                        writer.WriteLine("DBUG::" + logString);
                        break;
                    // Values outside the enum, such as a cast integer, are tagged as debug.
                    default:
                        writer.WriteLine("DBUG::" + logString);
                        break;
                }

                writer.Close();
            }
        }

        public static string[] getDelimitedMacAddress(string macAddr)
        {
            char[] delimiters = new char[] { ',' };
            string[] macList;
            int i, j;

            // RemoveEmptyEntries drops blanks produced by ",," or a trailing comma.
            macList = macAddr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

            for (i = 0; i < macList.Length; i++)
            {
                // Each insert lengthens the string by one, so stepping by three lands after the
                // next pair; "001122334455" gets colons at 2, 5, 8, 11 and 14, giving
                // "00:11:22:33:44:55".
                for (j = 2; j <= (macList[i].Length - 2); j += 3)
                {
                    macList[i] = macList[i].Insert(j, ":");
                }
            }

            return macList;
        }

        /// <summary>
        /// Checks the premise that every character in a string is preintable.
        /// </summary>
        /// <param name="inputStr">A string which we would like to check</param>
        /// <returns>true for strings containing any number of unprintable characters</returns>
        public static bool containsNonPrintableChars(string inputStr)
        {
            bool containsNP = false;

            if (!string.IsNullOrEmpty(inputStr))
            {
                // All printable chars are between 0x21 and 0x7E.
                Regex nonprinter = new Regex("[^!-~]");
                // A space, tab or accented letter also matches, so any of them makes this return
                // true.
                if (nonprinter.IsMatch(inputStr))
                {
                    containsNP = true;
                }
            }
            else
            {
                // Null or empty input returns false.
                Utilities.WriteLog(LogLevels.Debug, "Utilities::containsNonPrintableChars() Input string is NULL or empty");
            }

            return containsNP;
        }
    }
}
