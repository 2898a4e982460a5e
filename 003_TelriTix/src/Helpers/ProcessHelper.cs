/*
 * Starts a process or opens a target from the given string through ProcessStartInfo and
 * Process.Start.
 */
using System.Diagnostics;

namespace TelriTix.Helpers
{
    public class ProcessHelper
    {
        public static void JumpTo(string url)
        {
            Process.Start(new ProcessStartInfo(url));
        }

        public static void JumpToHelperCenter()
        {
        }
    }
}
