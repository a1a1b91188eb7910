/*
 * Reads the first argument, or an empty string when none is given, as a MAC list and stops with a
 * console message and a warning log when Utilities flags non-printable characters.
 */
using System;
using commonServices;

namespace example
{
    public class Program
    {
        // Takes a comma list of MAC addresses and prints each one colon-delimited.
        public static void Main(string[] args)
        {
            string macAddr = args.Length > 0 ? args[0] : "";

            // The check runs before splitting, so a flagged list prints no addresses at all.
            if (Utilities.containsNonPrintableChars(macAddr))
            {
                Console.WriteLine("The MAC address list holds non-printable characters.");
                Utilities.WriteLog(Utilities.LogLevels.Warning, "example::Main() MAC address list holds non-printable characters");
                return;
            }

            foreach (string mac in Utilities.getDelimitedMacAddress(macAddr))
            {
                Console.WriteLine(mac);
                Utilities.WriteLog(Utilities.LogLevels.Info, "example::Main() " + mac);
            }
        }
    }
}
