/*
 * Writes a line to the Trace listeners, prefixed with the local time to the second.
 */
using System;
using System.Diagnostics;

namespace RALMEDEX.Common.Utils
{
    public class Logger
    {
        public static void LogLine(string line)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line);
        }
    }
}
