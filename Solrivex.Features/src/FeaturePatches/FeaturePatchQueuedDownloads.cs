/*
 * Supplies a feature's patch file downloads one at a time. Each GetNextTask call turns the next
 * config entry into a task with a "FeaturePatch_" id keyed by the file, the base URL plus the file
 * as source and the base path plus the file as destination. It returns null once the list is
 * exhausted.
 */
using System.Collections.Generic;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Patches;
using DownloadTask = Solrivex.Common.Downloading.DownloadTask;

namespace Solrivex.Features.FeaturePatches
{
    public class FeaturePatchQueuedDownloads : IQueuedDownloads
    {
        List<FeaturePatchItemConfig> _items;
        int _index;
        private readonly string _baseUrl;
        private readonly string _basePath;

        public FeaturePatchQueuedDownloads(List<FeaturePatchItemConfig> items, string baseUrl, string basePath)
        {
            _items = items;
            _baseUrl = baseUrl;
            _basePath = basePath;

            _index = 0;
        }

        public IDownloadTask GetNextTask()
        {
            // _index only moves forward. With items "/a.zip" and "/b.zip", successive calls return
            // tasks for a, then b, then null.
            return _index < _items.Count ? CreateTask(_items[_index++]) : null;
        }

        public IDownloadTask CreateTask(FeaturePatchItemConfig config)
        {
            DownloadId taskId = new DownloadId("FeaturePatch_", config.file);
            return new DownloadTask(taskId, _baseUrl + config.file, _basePath + config.file);
        }
    }
}
