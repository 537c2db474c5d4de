/*
 * Writes each given line to standard output, prefixed with the bracketed category, through one
 * shared instance.
 */
using System;

namespace SYNEVEL.Logger
{
    class LoggerClient
    {
        public static readonly LoggerClient Log = new LoggerClient();

        public void LogInformation(string a_Category, string[] a_Lines)
        {
            foreach (string line in a_Lines)
            {
                Console.WriteLine("[" + a_Category + "] " + line);
            }
        }
    }
}
