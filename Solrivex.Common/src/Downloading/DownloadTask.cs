using System;

namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// A file to fetch from Uri into Destination, recorded under Id. Two tasks are equal when Uri
    /// and Destination match, so a history record equals the current task only while both stay the
    /// same.
    /// </summary>
    public class DownloadTask : IDownloadTask
    {
        public DownloadTask(DownloadId id, string uri, string destination)
        {
            Id = id;
            Uri = uri;
            Destination = destination;
        }

        public DownloadId Id { get; private set; }
        public string Uri { get; private set; }
        public string Destination { get; private set; }

        public bool Equals(IDownloadTask other)
        {
            if (ReferenceEquals(null, other))
                return false;
            return string.Equals(Uri, other.Uri) && string.Equals(Destination, other.Destination);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IDownloadTask);
        }

        public override int GetHashCode()
        {
            // Same hash as MachineDownloadTask, so equal tasks of both kinds share a bucket.
            return (Uri != null ? Uri.GetHashCode() : 0) ^ (Destination != null ? Destination.GetHashCode() : 0);
        }

        public override string ToString()
        {
            return $"{Id} From: {Uri} To: {Destination}";
        }
    }
}
