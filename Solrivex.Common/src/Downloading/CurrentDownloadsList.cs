/*
 * Persists the set of in-progress downloads in a settings store named "CD", obtained from the
 * settings manager. Each download is one section named after its DownloadId, holding the task's
 * uri, its destination and its last known DownloadState. Put writes or overwrites a section, and
 * Get rebuilds a DownloadTask from a section. GetAll lists ids by parsing the section names. Every
 * store access runs under _syncLock.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Common.Downloading
{
    public class CurrentDownloadsList : IDownloadsList
    {
        private readonly IAnalyticsService _analyticsService;
        private const string CurrentDownloads = "CD";
        private const string UriKey = "uri";
        private const string DestKey = "dest";
        private const string StateKey = "state";
        private readonly ISettingsStore _historyStore;
        private readonly object _syncLock = new object();

        public CurrentDownloadsList(ISettingsManager settingsManager, IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            _historyStore = settingsManager.GetSettingsStore(CurrentDownloads);
        }

        public void RemoveRecord(DownloadId downloadId)
        {
            lock (_syncLock)
            {
                // The lock is re-entrant for the same thread, so calling ContainsRecord, which
                // takes _syncLock again, does not deadlock. Removing an id with no section does
                // nothing.
                if (ContainsRecord(downloadId))
                {
                    _historyStore.RemoveSection(downloadId);
                }
            }
        }

        private bool ContainsRecord(DownloadId downloadId)
        {
            lock (_syncLock)
            {
                return _historyStore.SectionExists(downloadId);
            }
        }

        /// <summary>
        /// Replaces all three values of an existing section, so the latest call wins for that id.
        /// </summary>
        public void Put(DownloadId downloadId, IDownloadTask downloadTask, DownloadState state)
        {
            lock (_syncLock)
            {
                ISettingsSection downloadSection = _historyStore.GetOrAddSection(downloadId);
                using (ISectionEditor editor = downloadSection.GetEditor())
                {
                    editor.Set(UriKey, downloadTask.Uri);
                    editor.Set(DestKey, downloadTask.Destination);
                    editor.Set(StateKey, state);
                }
            }
        }

        public bool Get(DownloadId downloadId, out IDownloadTask downloadTask, out DownloadState state)
        {
            lock (_syncLock)
            {
                if (!_historyStore.SectionExists(downloadId))
                {
                    downloadTask = null;
                    state = DownloadState.Unknown;
                    return false;
                }

                // Any exception while reading the section, such as a missing or unconvertible uri
                // or dest entry, is logged to analytics and turned into a false result with a null
                // task, instead of propagating.
                try
                {
                    ISettingsSection settingsSection = _historyStore.GetSection(downloadId);
                    using (ISectionEditor editor = settingsSection.GetEditor())
                    {
                        downloadTask = new DownloadTask(downloadId, editor.Get(UriKey), editor.Get(DestKey));
                        // A missing or unreadable state falls back to Unknown rather than failing
                        // the whole read.
                        state = editor.GetSafe(StateKey, DownloadState.Unknown);
                    }
                    return true;
                }
                catch (System.Exception e)
                {
                    _analyticsService.LogException(e);
                    downloadTask = null;
                    state = DownloadState.Unknown;
                    return false;
                }
            }
        }

        public List<DownloadId> GetAll()
        {
            lock (_syncLock)
            {
                // Section names that DownloadId.FromString cannot parse give null and are dropped,
                // so foreign sections in the store never appear as ids.
                return _historyStore.GetSections()
                    .Select(s => DownloadId.FromString(s.Name))
                    .Where(id => id != null)
                    .ToList();
            }

        }
    }
}
