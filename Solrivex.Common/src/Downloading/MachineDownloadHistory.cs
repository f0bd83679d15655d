/*
 * Persists one record per download (uri, destination, machine state and hash) as a section of a
 * settings store named after the download id, with an in-memory cache in front of it. Put writes
 * the store first and then the cache. Get reads the cache first; on a miss it reads the store and
 * caches the result, including a null task for an id that has no section. A record that cannot be
 * read is deleted from the store and reported to analytics. RemoveRecord clears both layers, while
 * ContainsRecord and GetAll consult only the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Common.Downloading
{
    public class MachineDownloadHistory : IMachineDownloadHistory
    {
        protected const string UriKey = "uri";
        protected const string DestKey = "dest";
        private const string StateKey = "state";
        private const string HashKey = "hash";

        protected readonly ISettingsStore HistoryStore;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Holds the task, state and hash for each id. An entry with a null task records that the
        /// store had no section for that id, so later Get calls return false without touching the
        /// store until Put replaces it.
        /// </summary>
        private readonly Dictionary<DownloadId, Tuple<IDownloadTask, MachineState, string>> _cache = new Dictionary<DownloadId, Tuple<IDownloadTask, MachineState, string>>();

        public MachineDownloadHistory(ISettingsManager settingsManager, IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            // SettingsStoreName is virtual and read here during construction, so an override runs
            // before any derived constructor body and must not rely on fields that body sets.
            HistoryStore = settingsManager.GetSettingsStore(SettingsStoreName);
        }

        protected virtual string SettingsStoreName => "MachineDownloadHistory";

        public void RemoveRecord(DownloadId downloadId)
        {
            // The cache entry goes first, so a later Get cannot serve the removed record from
            // memory.
            lock (_cache)
            {
                _cache.Remove(downloadId);
            }

            if (ContainsRecord(downloadId))
            {
                HistoryStore.RemoveSection((string)downloadId);
            }
        }

        public bool ContainsRecord(DownloadId downloadId)
        {
            return HistoryStore.SectionExists((string)downloadId);
        }

        public void Put(DownloadId downloadId, IDownloadTask downloadTask, MachineState state, string hash)
        {
            // GetOrAddSection reuses an existing section, so Put on a known id overwrites its four
            // values.
            var section = HistoryStore.GetOrAddSection((string)downloadId);
            using (var editor = section.GetEditor())
            {
                editor.Set(UriKey, downloadTask.Uri);
                editor.Set(DestKey, downloadTask.Destination);
                editor.Set(StateKey, state);
                editor.Set(HashKey, hash);
            }

            // The cache is updated only after the editor is disposed, so an exception while
            // writing leaves the cache as it was.
            lock (_cache)
            {
                _cache[downloadId] = new Tuple<IDownloadTask, MachineState, string>(downloadTask, state, hash);
            }
        }

        public bool Get(DownloadId downloadId, out IDownloadTask downloadTask, out MachineState state, out string hash)
        {
            lock (_cache)
            {
                if (_cache.ContainsKey(downloadId))
                {
                    var pair = _cache[downloadId];
                    downloadTask = pair.Item1;
                    state = pair.Item2;
                    hash = pair.Item3;
                    // A cached miss holds a null task, so this returns false for it while still
                    // setting state to NeedDownload and hash to null.
                    return downloadTask != null;
                }
            }
            // The cache lock is released before the store is read, so two threads missing on the
            // same id may both read it; whichever finishes last writes the cache.
            if (!HistoryStore.SectionExists((string)downloadId))
            {
                downloadTask = null;
                state = MachineState.NeedDownload;
                hash = null;

                lock (_cache)
                {
                    _cache[downloadId] = new Tuple<IDownloadTask, MachineState, string>(downloadTask, state, hash);
                }
                return false;
            }

            var section = HistoryStore.GetSection((string)downloadId);
            try
            {
                using (var editor = section.GetEditor())
                {
                    downloadTask = new DownloadTask(
                        downloadId,
                        editor.Get(UriKey),
                        editor.Get(DestKey)
                    );

                    // A missing state or hash falls back to NeedDownload and an empty string,
                    // whereas an absent section gives a null hash.
                    state = editor.GetSafe(StateKey, MachineState.NeedDownload);
                    hash = editor.GetSafe(HashKey, string.Empty);
                }
                lock (_cache)
                {
                    _cache[downloadId] = new Tuple<IDownloadTask, MachineState, string>(downloadTask, state, hash);
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception while reading the record lands here. The section is deleted so the
                // broken record is not read again, and nothing is cached, so the next Get goes
                // back to the store.
                _analyticsService.TrackEvent("DownloadManager", "Errors", e.Message);
                try
                {
                    // A failure to delete is only reported, so Get returns false rather than
                    // throwing.
                    HistoryStore.RemoveSectionSafe((string)downloadId);
                }
                catch (Exception e2)
                {
                    _analyticsService.TrackEvent("DownloadManager", "Errors", e2.Message);
                }
                downloadTask = null;
                state = MachineState.NeedDownload;
                hash = null;
                return false;
            }
        }

        public IEnumerable<DownloadId> GetAll()
        {
            // Section names are parsed back into ids with DownloadId.FromString. The cache plays
            // no part here, and ToList returns a snapshot.
            return HistoryStore.GetSections().Select(s => DownloadId.FromString(s.Name)).ToList();
        }
    }
}
