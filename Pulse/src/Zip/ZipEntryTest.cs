namespace Pulse.Zip
{
	internal class ZipEntryTest : IZipEntryTest
	{
		public bool CheckEntry(ZipArchiveEntry entry)
		{
			var centralDirEntry = entry.CentralDirEntry;
			var headerEntry = entry.Header;

			// Only header fields are compared, not entry data. The local signature is read only by
			// PedanticZipReader, so headers from FastZipReader fail here.
			return
				// HEADER CHECK
				centralDirEntry.ReadedSignature == CentralDirEntry.Signature &&
				headerEntry.ReadedSignature == LocalFileHeader.Signature &&
				headerEntry.VersionNeeded == centralDirEntry.VersionNeeded &&
				headerEntry.Flag == centralDirEntry.Flag &&
				headerEntry.CompressionMethod == centralDirEntry.CompressionMethod &&
				headerEntry.DosTime == centralDirEntry.DosTime &&
				// With flag bit 3 set, the CRC and sizes follow the data in a data descriptor, so
				// the local header's copies are not compared.
				((headerEntry.Flag & 8) != 0 ||
				 (headerEntry.Crc == centralDirEntry.Crc &&
				  headerEntry.CompressedSize == centralDirEntry.CompressedSize &&
				  headerEntry.UncompressedSize == centralDirEntry.UncompressedSize)) &&
				headerEntry.FileNameLength == centralDirEntry.FileNameLength;
		}
	}
}
