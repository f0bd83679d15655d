using System.Collections.Generic;
using System;
using System.IO;

namespace Pulse.Zip
{
  /// <summary>
  /// Zip archive wrapper. Able to open files for read only.
  /// </summary>
  public interface IZipArchive : IEnumerable<ZipArchiveEntry>, IDisposable
  {
    /// <summary>
    /// Entries are addressed by name; ContainsEntry lets callers check a name before calling
    /// GetEntry or OpenStream.
    /// </summary>
    bool ContainsEntry(String name);
    ZipArchiveEntry GetEntry(String name);
    Stream OpenStream(String name);
    bool TestArchive();

    /// <summary>
    /// Entries count
    /// </summary>
    int Count { get; }
  }
}
