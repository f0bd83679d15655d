/*
 * Decides when two download tasks count as the same key, for example in the DownloadManager's
 * running set. Same reference or a matching concrete type uses that type's own Equals, and
 * anything else falls back to object.Equals.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading
{
    public class DownloadTaskEqualityComparer : IEqualityComparer<IDownloadTask>
    {
        public bool Equals(IDownloadTask x, IDownloadTask y)
        {
            if (x == y)
                return true;

            if (x is DownloadTask && y is DownloadTask)
            {
                return ((DownloadTask)x).Equals((DownloadTask)y);
            }
            if (x is MachineDownloadTask && y is MachineDownloadTask)
            {
                return ((MachineDownloadTask)x).Equals((MachineDownloadTask)y);
            }
            return object.Equals(x, y);
        }

        /// <summary>
        /// Uses the object's own hash code, so it agrees with Equals only as far as each task
        /// type's Equals and GetHashCode agree.
        /// </summary>
        public int GetHashCode(IDownloadTask obj)
        {
            return obj.GetHashCode();
        }
    }
}
