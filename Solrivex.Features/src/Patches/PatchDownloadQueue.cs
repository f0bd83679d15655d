/*
 * Hands out patch files as download tasks one at a time, in list order, to a consumer that calls
 * GetNextTask until it gets null. The list is kept by reference, so changes made to it after
 * construction are seen by later calls.
 */
using System.Collections.Generic;
using Solrivex.Common.Downloading;

namespace Solrivex.Features.Patches
{
    public class PatchDownloadQueue : IDownloadQueue
    {
        private List<PatchItemConfig> _items;
        /// <summary>
        /// Index of the next item to hand out. It only grows, so each item yields exactly one task.
        /// </summary>
        private int _index;
        string _baseUrl;
        string _basePath;

        public PatchDownloadQueue(List<PatchItemConfig> items, string baseUrl, string basePath)
        {
            _items = items;
            _baseUrl = baseUrl;
            _basePath = basePath;
            _index = 0;
        }

        public IDownloadTask GetNextTask()
        {
            if (_index < _items.Count)
            {
                return CreateTask(_items[_index++]);
            }
            return null;
        }

        public IDownloadTask CreateTask(PatchItemConfig config)
        {
            // The id joins file and hash, so the same file with a new hash gets a new id. The URL
            // and path are plain concatenations with no separator added.
            return new DownloadTask(new DownloadId("Patch", config.file + config.hash), _baseUrl + config.file, _basePath + config.file);
        }
    }
}
