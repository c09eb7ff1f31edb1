// Stand-in for the host program's logging (robotManager.Helpful.Logging): the host is not rebuilt;
// this writes each line to the console.
using System;

namespace robotManager.Helpful
{
    public static class Logging
    {
        public static string Status
        {
            set { Console.WriteLine("[Status] " + value); }
        }

        public static void Write(string text)
        {
            Console.WriteLine("[Log] " + text);
        }

        public static void WriteError(string text, bool important)
        {
            Console.WriteLine("[Error] " + text);
        }
    }
}
