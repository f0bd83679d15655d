/*
 * Supplies the header reader, data decoder and entry tester that ZipArchive<T> uses for each
 * archive.
 */
using System.IO;

namespace Pulse.Zip
{
	public interface IZipStrategy
	{
		AbstractZipReader GetZipReader(Stream input);
		Stream GetDecodedStream(Stream input, CompressionMethod method);
		IZipEntryTest GetEntryTest();
	}
}
