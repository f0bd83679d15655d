/*
 * Describes one machine download from a URI to a destination, carrying the Machine and DownloadId
 * along with it. Equality and hashing use only the URI and destination.
 */
using Solrivex.Common.Downloading;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class MachineDownloadTask : IDownloadTask, System.IEquatable<IDownloadTask>
    {
        public MachineDownloadTask(Machine machine, DownloadId id, string uri, string destination)
        {
            MachineInfo = machine;
            Id = id;
            Uri = uri;
            Destination = destination;
        }

        public Machine MachineInfo { get; private set; }

        public DownloadId Id { get; private set; }
        public string Uri { get; private set; }
        public string Destination { get; private set; }

        /// <summary>
        /// Two tasks with the same Uri and Destination but different Ids or machines compare equal
        /// and count as one transfer.
        /// </summary>
        public bool Equals(IDownloadTask other)
        {
            if (null == other)
                return false;

            return other.Destination == Destination && other.Uri == Uri;
        }

        public override int GetHashCode()
        {
            // Hashes the same two fields Equals compares, so equal tasks give equal hashes.
            return Uri.GetHashCode() ^ Destination.GetHashCode();
        }

        public override string ToString()
        {
            return $"{Id} From: {Uri} To: {Destination}";
        }
    }
}
