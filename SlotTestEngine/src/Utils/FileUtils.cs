using System;
using System.Globalization;
using System.IO;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;

namespace SlotTestEngine.Utils
{
    /// <summary>
    /// Keeps the simulator's play-money balance in small text files under the root of the local
    /// file system ($ROOT), so the balance outlives a restart of the app.
    /// </summary>
    public class FileUtils
    {
        /// <summary>
        /// Writes the balance as plain invariant-culture text, replacing what the file held.
        /// </summary>
        public void SaveBalance(ILocalFileSystem localFileSystem, double balance, string filenameBalance)
        {
            WriteText(localFileSystem, filenameBalance, balance.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The saved balance. On the first run, or when the balance file holds no number, the
        /// initial balance is saved and returned, and the time file records when that balance was
        /// started (UTC, round-trip format).
        /// </summary>
        public double GetBalance(ILocalFileSystem localFileSystem, string filenameBalanceTime, string filenameBalance, double initialBalance)
        {
            double balance;
            var text = ReadText(localFileSystem, filenameBalance);
            if (text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out balance))
            {
                return balance;
            }

            SaveBalance(localFileSystem, initialBalance, filenameBalance);
            WriteText(localFileSystem, filenameBalanceTime, DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
            return initialBalance;
        }

        private static string ReadText(ILocalFileSystem localFileSystem, string filename)
        {
            var file = localFileSystem.GetFile(Path.Combine("$ROOT", filename));
            if (!file.Exists)
            {
                return null;
            }

            using (var reader = new StreamReader(file.Open(OpenFileMode.Open, FileAccessMode.Read)))
            {
                return reader.ReadToEnd();
            }
        }

        private static void WriteText(ILocalFileSystem localFileSystem, string filename, string text)
        {
            using (var writer = new StreamWriter(localFileSystem.GetFile(Path.Combine("$ROOT", filename)).Open(OpenFileMode.Create, FileAccessMode.Write)))
            {
                writer.Write(text);
            }
        }
    }
}
