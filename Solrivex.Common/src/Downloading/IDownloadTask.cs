/*
 * A download with an id, a source URI and a destination, comparable through IEquatable.
 */
using System;

namespace Solrivex.Common.Downloading
{
    public interface IDownloadTask : IEquatable<IDownloadTask>
    {
        DownloadId Id { get; }
        String Uri  { get; }
        String Destination { get; }
    }
}
