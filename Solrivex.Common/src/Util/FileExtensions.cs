/*
 * Adds helpers to the IFile abstraction for reading text, writing text and deleting files. Each
 * helper opens a stream with the matching mode and disposes the stream and reader or writer before
 * returning. One ReadAllLines overload holds an IFileSystemLock on the file for the whole read.
 */
using Solrivex.Common.FileSystem;
using System.Collections.Generic;
using System.IO;

namespace Solrivex.Common.Util
{
    public static class FileExtensions
    {
        /// <summary>
        /// Returns false for a missing file or for an IOException from Delete; any other exception
        /// reaches the caller.
        /// </summary>
        public static bool TryToDelete(this IFile file)
        {
            if (!file.Exists)
                return false;

            try
            {
                file.Delete();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public static string[] ReadAllLines(this IFile file)
        {
            List<string> lines = new List<string>();
            // Opened with read sharing. Lines come back without their terminators, and an empty
            // file gives an empty array.
            using (Stream stream = file.Open(OpenFileMode.Open, FileAccessMode.Read, FileShareMode.Read))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        lines.Add(line);
                        line = reader.ReadLine();
                    }
                }
            }

            return lines.ToArray();
        }

        public static string ReadAll(this IFile file)
        {
            using (Stream stream = file.Open(OpenFileMode.Open, FileAccessMode.Read, FileShareMode.Read))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static string[] ReadAllLines(this IFile file, IFileSystemLock fileLock)
        {
            // The lock handle is disposed when the using block exits, including when the read
            // throws.
            using (fileLock.Lock(file))
            {
                return file.ReadAllLines();
            }
        }
        
        public static void WriteAllLines(this IFile file, IEnumerable<string> lines)
        {
            // Opens in Truncate mode, and every line, including the last, is written followed by
            // the platform newline.
            using (Stream stream = file.Open(OpenFileMode.Truncate, FileAccessMode.Write))
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    foreach (string line in lines)
                    {
                        writer.WriteLine(line);
                    }
                }
            }
        }

        public static void WriteContent(this IFile file, string content)
        {
            // Writes the whole string in one call, using StreamWriter's default encoding, which is
            // UTF-8 without a byte-order mark.
            using (Stream stream = file.Open(OpenFileMode.Create, FileAccessMode.Write))
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    writer.Write(content);
                }
            }
        }

        public static void CreateEmpty(this IFile file)
        {
            // Opens in CreateNew mode and closes the stream at once, so no content is written.
            using (file.Open(OpenFileMode.CreateNew, FileAccessMode.ReadWrite))
            {
            }
        }
    }
}
