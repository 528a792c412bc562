/*
 * Runs an action with ELBEREL_PRINT_DIR set to a fresh, uniquely named temp folder, then returns
 * the text of each file written there, or an empty array when the folder was never created.
 */
using System;
using System.IO;
using System.Linq;

namespace ElbeRel.Tests.Support
{
    public static class Printer
    {
        /// <summary>The pages the Crystal Reports stand-in prints while the action runs.</summary>
        public static string[] PrintedPages(Action print)
        {
            string old = Environment.GetEnvironmentVariable("ELBEREL_PRINT_DIR");
            string dir = Path.Combine(Path.GetTempPath(), "printed-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ELBEREL_PRINT_DIR", dir);
            try
            {
                print();
            }
            finally
            {
                // Restored even when the action throws, so later tests see the old value.
                Environment.SetEnvironmentVariable("ELBEREL_PRINT_DIR", old);
            }
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(File.ReadAllText).ToArray() : new string[0];
        }
    }
}
