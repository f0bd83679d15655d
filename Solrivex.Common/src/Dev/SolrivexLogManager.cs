/*
 * Static entry point for logging. It sets up MetroLog with files in "$LOGS", switches the default
 * configuration on and off, and reads the newest log files back as raw bytes. Enabled reads and
 * writes the default configuration, so it assumes Initialize has installed one.
 */
using System.Linq;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Common.Dev
{
    public static class SolrivexLogManager
    {

        public static void Initialize(ILocalFileSystem fileSystem)
        {
            LogInitializer initializer = new LogInitializer(fileSystem, "$LOGS");
            initializer.Initialize();
        }

        public static bool Enabled
        {
            get { return LogManagerFactory.DefaultConfiguration.IsEnabled; }
            set { LogManagerFactory.DefaultConfiguration.IsEnabled = value; }
        }

        /// <summary>
        /// Returns up to count files, newest name first. The result is shorter when fewer files
        /// exist, and empty when count is 0 or less.
        /// </summary>
        public static byte[][] GetLastLogs(ILocalFileSystem filesystem, int count)
        {
            IFile[] files = filesystem.GetDirectory("$LOGS").GetFiles().OrderByDescending(x=>x.Name).Take(count).ToArray();
            byte[][] logs = new byte[files.Length][];
            for (int i = 0; i < files.Length; i++)
            {
                // ReadWrite sharing lets the log file that is still being appended to be opened
                // for reading.
                using (var stream = files[i].Open(OpenFileMode.Open, FileAccessMode.Read, FileShareMode.ReadWrite))
                {
                    // Each buffer is sized from the file size reported at this moment, which is
                    // cast to int for the read.
                    logs[i] = new byte[files[i].Size];
                    stream.Read(logs[i], 0, (int)files[i].Size);
                }
            }
            return logs;
        }
    }
}
