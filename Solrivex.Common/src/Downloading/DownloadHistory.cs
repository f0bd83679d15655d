/*
 * Persists download tasks in a settings store, one key per download id in a single section, with
 * the URI and destination joined by '|' as the value. On construction it migrates the older
 * layout, which had one section per download, into that section. TryGet turns a failed read into
 * false and drops the bad record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Common.Downloading
{
    public class DownloadHistory : IDownloadHistory
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DownloadHistory");

        private readonly IAnalyticsService _analyticsService;
        
        /// <summary>
        /// Keys read only from sections in the older per-download layout during migration.
        /// </summary>
        protected const string UriKey = "uri";
        protected const string DestKey = "dest";

        protected readonly ISettingsStore HistoryStore;
        private readonly ISettingsSection _downloadsSection;

        public const string SettingsSectionName = "downloads";

        
        public DownloadHistory(ISettingsManager settingsManager, IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            // SettingsStoreName is virtual and is read here, before a derived class's constructor
            // body runs, so an override must not rely on that class's fields.
            HistoryStore = settingsManager.GetSettingsStore(SettingsStoreName);
            _downloadsSection = HistoryStore.GetOrAddSection(SettingsSectionName);
            
            ConvertFromOldHistoryFormatIfNeeded();
        }

        /// <summary>
        /// Every section other than the downloads section is removed, whether or not its name
        /// parses as a DownloadId; only the ones that parse are first copied into the new layout.
        /// ToList takes a snapshot, so removing sections inside the loop does not disturb the
        /// iteration.
        /// </summary>
        void ConvertFromOldHistoryFormatIfNeeded()
        {
            //Convert from old history format
            foreach (var section in HistoryStore.GetSections().ToList())
            {
                if (section.Name == SettingsSectionName)
                    continue;
                using (var editor = section.GetEditor())
                {
                    var downloadId = DownloadId.FromString(section.Name);
                    if (downloadId != null)
                    {
                        var downloadTask = new DownloadTask(downloadId, editor.Get(UriKey), editor.Get(DestKey));
                        Put(downloadTask.Id, downloadTask);
                    }
                }
                HistoryStore.RemoveSectionSafe(section.Name);
            }
        }

        protected virtual string SettingsStoreName => "DownloadHistory";


        public void RemoveRecord(DownloadId downloadId)
        {
            if (ContainsRecord(downloadId))
                _downloadsSection.DeleteKey(downloadId);
        }

        public bool ContainsRecord(DownloadId downloadId)
        {
            return _downloadsSection.KeyExists(downloadId);
        }

        public void Put(DownloadId downloadId, IDownloadTask downloadTask)
        {
            _downloadsSection.Set(downloadId, DownloadParamsToStoredString(downloadTask));
        }

        private static string DownloadParamsToStoredString(IDownloadTask downloadTask)
        {
            // Example: Uri "u" and Destination "d" are stored as "u|d".
            return downloadTask.Uri + "|" + downloadTask.Destination;
        }

        public IDownloadTask Get(DownloadId downloadId)
        {
            var storedValue = _downloadsSection.Get(downloadId);
            return DownloadTaskFromStoredString(downloadId, storedValue);
        }

        private static DownloadTask DownloadTaskFromStoredString(DownloadId downloadId, string downloadString)
        {
            // A value without '|' makes arr[1] throw; TryGet catches that.
            var arr = downloadString.Split('|');
            return new DownloadTask(downloadId, arr[0], arr[1]);
        }

        /// <summary>
        /// Any exception from Get is logged and reported, and the out value is null. The record is
        /// deleted on a best-effort basis, with errors from the deletion ignored.
        /// </summary>
        public bool TryGet(DownloadId downloadId, out IDownloadTask downloadTask)
        {
            try
            {
                downloadTask = Get(downloadId);
                return true;
            }
            catch (Exception e)
            {
                Log.Error("Get DownloadTask error", e);
                _analyticsService.LogException(e);
                downloadTask = null;
                try
                {
                    RemoveRecord(downloadId);
                }
                catch
                {
                    // ignored
                }
                return false;
            }
        }

        public IEnumerable<DownloadTask> ListRecords()
        {
            using (var editor = _downloadsSection.GetEditor())
            {
                // ToList forces every key to be read before the editor is disposed; a lazy query
                // would run only after the using block had ended.
                return editor.ListKeys().Select(key =>
                {
                    var value = editor.Get(key);
                    return DownloadTaskFromStoredString(DownloadId.FromString(key), value);
                }).ToList();
            }
        }

        public void Clear()
        {
            _downloadsSection.ListKeys().DoForEach(key => _downloadsSection.DeleteKey(key));
        }
    }
}
