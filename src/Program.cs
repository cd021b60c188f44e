/*
 * Prints "true" or "false" for whether the Outlook.Application ProgID resolves when given no
 * arguments, prints the version reported by a new instance when given only -version or -v, and
 * prints the usage text otherwise.
 */
using System;
using System.Linq;

namespace OutlookChecker
{
    internal class Program
    {
        private const string Usage = "Illegal call. Must be \"OutlookChecker\" to check if Outlook is instaled or \"OutlookChecker -version\" to get the Outlook version";

        private static void Main(string[] args)
        {
            if (args == null || !args.Any())
            {
                // Lowercasing turns Boolean's "True"/"False" into "true"/"false".
                Console.WriteLine(IsOutlookInstalled().ToString().ToLower());
            }
            else if (args != null && args.Length == 1)
            {
                // The match is exact and case-sensitive, so "-V" or "--version" print the usage
                // text.
                if (args[0].Equals("-version") || args[0].Equals("-v"))
                {
                    Console.WriteLine(GetOutlookVersion());
                }
                else
                {
                    Console.WriteLine(Usage);
                }
            }
            else
            {
                Console.WriteLine(Usage);
            }
        }

        private static string GetOutlookVersion()
        {
            if (!IsOutlookInstalled())
            {
                // Console.WriteLine given a null string prints just an empty line.
                return null;
            }
            Type officeType = Type.GetTypeFromProgID("Outlook.Application");
            // The ProgID is resolved again and an instance is created so that Version can be read
            // through dynamic late binding.
            dynamic outlookObj = Activator.CreateInstance(officeType);
            return outlookObj.Version;
        }

        private static bool IsOutlookInstalled()
        {
            Type officeType = Type.GetTypeFromProgID("Outlook.Application");
            // Only checks that the ProgID resolves to a type, not that an instance can be created.
            if (officeType == null)
            {
                return false;
            }
            return true;
        }
    }
}
