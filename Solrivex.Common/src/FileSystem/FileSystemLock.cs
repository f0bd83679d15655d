/*
 * Gives mutual exclusion per file path. Lock finds or creates one monitor object for the path in a
 * dictionary guarded by its own lock, then returns a disposable that holds that monitor until it
 * is disposed. Paths are compared exactly as given, so only identical strings wait for each other.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.FileSystem;

namespace Solrivex.Common.FileSystem
{
    public class FileSystemLock : IFileSystemLock
    {
        private readonly object _lockObject = new object();
        private readonly Dictionary<string, object> _lockObjects = new Dictionary<string, object>();

        public IDisposable Lock(IFile file)
        {
            return new Locker(GetLockObject(file));
        }

        /// <summary>
        /// The thread that entered the monitor owns it, so Dispose must run on that same thread.
        /// Monitor is re-entrant, so one thread can lock the same path again while it already holds
        /// it.
        /// </summary>
        private class Locker : IDisposable
        {
            private readonly object _lockObject;

            public Locker(object lockObject)
            {
                _lockObject = lockObject;
                System.Threading.Monitor.Enter(lockObject);
            }

            public void Dispose()
            {
                System.Threading.Monitor.Exit(_lockObject);
            }
        }

        private object GetLockObject(IFile file)
        {
            lock (_lockObject)
            {
                var key = NormalizePath(file.Path);

                if (!_lockObjects.ContainsKey(key))
                {
                    _lockObjects[key] = new object();
                }

                return _lockObjects[key];
            }
        }

        private static string NormalizePath(string normalizePath)
        {
            return normalizePath;
        }
    }
}
