/*
 * Appends timestamped exception text to a file under the application base directory, but only when
 * the level is at least 2.
 */
using System;
using System.IO;

namespace Node.Core.Logging
{
    public class Logger
    {
        private string path;
        private int level;

        public Logger(string path, int level)
        {
            // Path.Combine keeps a rooted path as given.
            this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            this.level = level;
        }

        public void Log(Exception ex)
        {
            if (level >= 2)
            {
                File.AppendAllText(path, DateTime.Now + " " + ex + Environment.NewLine);
            }
        }
    }
}
