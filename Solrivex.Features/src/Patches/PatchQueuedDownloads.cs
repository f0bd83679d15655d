/*
 * Turns a list of patch entries into download tasks and hands them out in list order through
 * GetNextTask. Entries whose path is empty, rooted, contains a colon or has a ".." segment are
 * skipped there and rejected by CreateTask. Each task fetches the base URL plus the file path into
 * the same path under the base folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solrivex.Common.Downloading;

namespace Solrivex.Features.Patches
{
    public class PatchQueuedDownloads : IQueuedDownloads
    {
        private List<PatchItemConfig> _items;
        private int _index;
        private string _baseUrl;
        private string _basePath;

        public PatchQueuedDownloads(List<PatchItemConfig> items, string baseUrl, string basePath)
        {
            _items = items;
            _baseUrl = baseUrl;
            _basePath = basePath;
            _index = 0;
        }

        /// <summary>
        /// _index also advances past skipped entries, and once the list is used up every call
        /// returns null.
        /// </summary>
        public IDownloadTask GetNextTask()
        {
            while (_index < _items.Count)
            {
                var item = _items[_index++];
                if (IsRelativeInsideBase(item.file))
                    return CreateTask(item);
            }

            return null;
        }

        public IDownloadTask CreateTask(PatchItemConfig config)
        {
            if (!IsRelativeInsideBase(config.file))
                throw new ArgumentException("Patch file path must be relative to the patch folder: " + config.file);

            // The id joins path and hash, so the same file with a new hash gets a new id.
            var id = new DownloadId("Patch", config.file + config.hash);
            // Trailing slashes are trimmed from the base URL, so "patches/" and "ui/a.zip" give
            // "patches/ui/a.zip".
            return new DownloadTask(id, _baseUrl.TrimEnd('/') + "/" + config.file, Path.Combine(_basePath, config.file));
        }

        private static bool IsRelativeInsideBase(string file)
        {
            if (string.IsNullOrEmpty(file) || file.IndexOf(':') >= 0 || Path.IsPathRooted(file))
                return false;

            // Both separators are split on, so "ui\..\x" is rejected, while "ui/..x" passes
            // because its segment "..x" is not "..".
            foreach (var segment in file.Split('/', '\\'))
            {
                if (segment == "..")
                    return false;
            }

            return true;
        }
    }
}
