/*
 * Hands out content managers for plain directories and for zip archives, sharing one manager per
 * path string among callers. The two Get methods create a manager on first request while holding
 * the dictionary lock, and raise its count on every call. ReleaseContentManager lowers the count;
 * at zero it removes the entry and disposes the manager through the game. Storage opens at the
 * path after the local file system substitutes its variables, but the cache key stays the string
 * as passed. After Dispose, every public member throws ObjectDisposedException.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Solrivex.Common.Services;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Storage;
using Pulse.Zip;

namespace Solrivex.Common.Downloading.Icons
{
    /// <summary>
    /// Shares content managers by path with reference counts. Each Get call must be matched by one
    /// ReleaseContentManager with the same key.
    /// </summary>
    public class ContentCache : IDisposable, IContentCache
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ContentCache));

        /// <summary>
        /// Because keys are the unsubstituted strings, two different strings that resolve to the
        /// same folder get two separate managers and two separate counts.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<string, ReferencedContent> _contentCache = new System.Collections.Concurrent.ConcurrentDictionary<string, ReferencedContent>();

        /// <summary>
        /// The count starts at zero. The Get call that creates an entry adds the first reference.
        /// </summary>
        private class ReferencedContent
        {
            private int _refCount; 

            public ReferencedContent(IContentManager content)
            {
                Content = content;
            }

            public IContentManager Content { get; }

            public void AddRef()
            {
                Interlocked.Increment(ref _refCount);
            }

            /// <summary>
            /// Returns the count after the decrement. Any result at or below zero leads the caller
            /// to remove and dispose the entry.
            /// </summary>
            public int Release()
            {
                return Interlocked.Decrement(ref _refCount);
            }
        }

        private readonly Game _game;
        private readonly ILocalFileSystem _localFileSystem;

        private bool _isDisposed;

        public ContentCache(Game game, ILocalFileSystem localFileSystem)
        {
            _game = game;
            _localFileSystem = localFileSystem;
        }

        public ZipStorage CreateZipStorage(string zipFile)
        {
            if (_isDisposed) { throw new ObjectDisposedException("ContentCache");}

            // Only the directory part goes through variable substitution. The file name is then
            // opened as given, relative to that storage.
            var fstorage = new FileStorage(_localFileSystem.SubstituteVars(Path.GetDirectoryName(zipFile)));
            IZipArchive ziparchive = null;
            // Any failure from here on, including a failed archive test, ends in one exception for
            // the caller.
            var fs = fstorage.OpenStream(Path.GetFileName(zipFile));
            // If OpenStream returns null, the archive is never built and the method goes straight
            // to the exception.
            if (fs != null)
            {
                try
                {
                    ziparchive = new ZipArchive<FullZipStrategy>(fs, false, false);
                    if (ziparchive.TestArchive())
                    {
                        return new ZipStorage(ziparchive, "");
                    }
                }
                catch (Exception)
                {
                }
            }
            // If the archive was built but failed its test or threw during TestArchive, it is
            // disposed here. If construction itself threw, ziparchive is still null and nothing is
            // disposed.
            ziparchive?.Dispose();
            throw new Exception("Error creating zip storage for file: " + zipFile);
        }

        public void ReleaseContentManager(string contentPath)
        {
            if (_isDisposed) { throw new ObjectDisposedException("ContentCache");}

            lock (_contentCache)
            {
            ReferencedContent value;
            // An unknown key, for example one released again after removal, only logs a warning
            // and does not throw.
            if (!_contentCache.TryGetValue(contentPath, out value))
            {
                Log.Warn("ReleaseContentManager: Can't get value with key: " + contentPath);
                return;
            }

            // The entry is removed only when the count drops to zero; for example, two Gets
            // followed by one Release leave it in the cache.
            if (value.Release() > 0)
                return;

            Log.Info("ContentCache removing content: " + contentPath);
            
            ReferencedContent referencedContentToDelete;
            if (!_contentCache.TryRemove(contentPath, out referencedContentToDelete))
            {
                Log.Warn("ReleaseContentManager: Can't remove entry with key: " + contentPath);
            }
            else
            {
                // Disposing is marshalled to the game, presumably its own thread, and runs there
                // asynchronously.
                _game.MarshalAsync(() =>
                {
                    referencedContentToDelete.Content.Dispose();
                });
            }
            }
        }

        public IContentManager GetContentManager(string contentDir)
        {
            if (_isDisposed) { throw new ObjectDisposedException("ContentCache");}

            lock (_contentCache)
            {
            ReferencedContent referencedContent;
            var has = _contentCache.TryGetValue(contentDir, out referencedContent);
            // The check and the add run under the cache lock, so callers that race on the same
            // key share one manager and one count.
            if (!has)
            {
                // Directory content gets a ContentManager over a FileStorage rooted at the
                // substituted path.
                var fileContentManager = new ContentManager(_game, new FileStorage(_localFileSystem.SubstituteVars(contentDir)));

                referencedContent = new ReferencedContent(fileContentManager);

                Log.Info("ContentCache adding content " + contentDir);

                _contentCache.TryAdd(contentDir, referencedContent);
            }

            // This runs for new entries and existing ones alike. A just-created entry therefore
            // ends at a count of one, and a second caller raises it to two.
            referencedContent.AddRef();

            return referencedContent.Content;
            }
        }

        public IContentManager GetContentManagerFromZip(string zipFile)
        {
            if (_isDisposed) { throw new ObjectDisposedException("ContentCache");}

            lock (_contentCache)
            {
            ReferencedContent referencedContent;
            var has = _contentCache.TryGetValue(zipFile, out referencedContent);
            if (!has)
            {
                // CreateZipStorage throws on a bad archive before anything is added. The lock is
                // released as the exception leaves, and a later call for the same file tries
                // again.
                var fstorage = CreateZipStorage(zipFile);

                var fileContentManager = new HierarchicContentManager(Path.GetFileName(zipFile), _game, fstorage);

                Log.Info("ContentCache adding content: " + zipFile);

                referencedContent = new ReferencedContent(fileContentManager);

                _contentCache.TryAdd(zipFile, referencedContent);
            }

            referencedContent.AddRef();

            return referencedContent.Content;
            }
        }

        /// <summary>
        /// Counts are ignored here. Managers that callers still hold are disposed along with the
        /// rest.
        /// </summary>
        public virtual void Dispose() {
            if (_isDisposed) { throw new ObjectDisposedException("ContentCache");}
            _isDisposed = true;

            // Take a snapshot before clearing so every manager is disposed exactly once,
            // synchronously on the game side.
            var toDispose = _contentCache.Values.ToArray();
            _contentCache.Clear();
       
            _game.Marshal(() =>
            {
                Log.Info("ContentCache cleaning cache");
                foreach (var value in toDispose)
                {
                    value.Content.Dispose();
                }
            });
        }
    }
}
