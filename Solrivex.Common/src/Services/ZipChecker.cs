/*
 * Checks whether the file at a path is a readable zip archive by opening it for shared reading and
 * running the archive's own test.
 */
using System;
using Pulse.Zip;
using Solrivex.Common.FileSystem;

namespace Solrivex.Common.Services
{
    public class ZipChecker : IZipChecker
    {
        private readonly ILocalFileSystem _localFileSystem;

        public ZipChecker(ILocalFileSystem localFileSystem)
        {
            _localFileSystem = localFileSystem;
        }

        /// <summary>
        /// Returns true only when the file exists and TestArchive succeeds; a missing file, or any
        /// exception while opening or testing, gives false.
        /// </summary>
        public bool CheckZip(string path)
        {
            bool result = false;
            try
            {
                var file = _localFileSystem.GetFile(path);
                if (!file.Exists)
                {
                    return false;
                }
                using (var stream = file.Open(OpenFileMode.Open, FileAccessMode.Read, FileShareMode.Read))
                {
                    using (var archive = new ZipArchive<FullZipStrategy>(stream, true, false))
                    {
                        result = archive.TestArchive();
                    }
                }
            }
                catch (Exception)
                {
                }
            return result;
        }
    }
}
