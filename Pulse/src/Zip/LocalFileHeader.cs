/*
 * Holds a local file header, the record placed just before each entry's data.
 */
namespace Pulse.Zip
{
	internal class LocalFileHeader
	{
		public static int Signature { get { return 0x04034b50; } }
		public static int BaseSize { get { return 30; } }

		public int ReadedSignature { get; set; }
		public int VersionNeeded { get; set; }
		public int Flag { get; set; }
		public CompressionMethod CompressionMethod { get; set; }
		public int DosTime { get; set; }
		public int Crc { get; set; }
		public int CompressedSize { get; set; }
		public int UncompressedSize { get; set; }
		public int FileNameLength { get; set; }
		public int ExtraFieldLength { get; set; }
		public string FileName { get; set; }
		public byte[] ExtraField { get; set; }

		/// <summary>
		/// Offset from the header's start to the entry data; for example an 8-byte name and a
		/// 4-byte extra field give 42.
		/// </summary>
		public int SizeOf { get { return BaseSize + FileNameLength + ExtraFieldLength; } }
	}
}
