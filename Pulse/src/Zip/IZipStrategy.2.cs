using System.IO;

namespace Pulse.Zip
{
  /// <summary>
  /// Interface for the strategies factory.
  /// </summary>
  public interface IZipStrategy
  {
    /// <summary>
    /// Gets the zip reader.
    /// </summary>
    /// <param name="input">The input.</param>
    /// <returns>An AbstractZipReader.</returns>
    AbstractZipReader GetZipReader(Stream input);

    /// <summary>
    /// Gets the decoded stream.
    /// </summary>
    /// <param name="input">The input.</param>
    /// <param name="method">The method.</param>
    /// <returns>A Stream.</returns>
    Stream GetDecodedStream(Stream input, CompressionMethod method);

    /// <summary>
    /// Gets the entry test.
    /// </summary>
    /// <returns>An IZipEntryTest.</returns>
        IZipEntryTest GetEntryTest();
    }
}
