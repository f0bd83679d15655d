namespace Pulse.Zip
{
  /// <summary>
  /// Interface to test zip entry.
  /// </summary>
  public interface IZipEntryTest
  {
    /// <summary>
    /// Is described entry supported.
    /// </summary>
    bool CheckEntry(ZipArchiveEntry entry);
  }
}
