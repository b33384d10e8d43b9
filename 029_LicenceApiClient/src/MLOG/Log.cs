using System;
using System.Collections.Generic;
using System.IO;

namespace MLOG
{
    /// <summary>
    /// Line log in a text file: one instance per file path, lines are written only while LogEnabled is set.
    /// </summary>
    public class Log
    {
        private static readonly Dictionary<string, Log> instances = new Dictionary<string, Log>();
        private readonly string path;

        public static bool LogEnabled { get; set; }

        private Log(string path)
        {
            this.path = path;
        }

        public static Log getInstance(string path)
        {
            lock (instances)
            {
                if (!instances.TryGetValue(path, out var log))
                {
                    log = new Log(path);
                    instances.Add(path, log);
                }
                return log;
            }
        }

        /// <summary>
        /// Appends the text as a new line with the time in front; writeToConsole shows it on the console too.
        /// </summary>
        public void NewLine(string text, bool writeToConsole)
        {
            if (!LogEnabled)
                return;
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, line + Environment.NewLine);
            if (writeToConsole)
                Console.WriteLine(line);
        }
    }
}
