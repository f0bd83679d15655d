/*
 * Holds one central directory record as read by an archive reader, keeping the signature as read
 * so it can be checked later.
 */
namespace Pulse.Zip
{
	internal class CentralDirEntry
	{
		// Central Directory header signature 0x02014b50;
		public static int Signature { get { return 0x02014b50; } }

		// Minimum size without variable header fields
		public static int BaseSize { get { return 46; } }

		public int ReadedSignature { get; set; }
		public int Version { get; set; }
		public int VersionNeeded { get; set; }
		public int Flag { get; set; }
		public CompressionMethod CompressionMethod { get; set; }
		public int DosTime { get; set; }
		public int Crc { get; set; }
		public int CompressedSize { get; set; }
		public int UncompressedSize { get; set; }
		public int FileNameLength { get; set; }
		public int ExtraFieldLength { get; set; }
		public int CommentLength { get; set; }
		public int DiscStartNum { get; set; }
		public int InternalAttr { get; set; }
		public int ExternalAttr { get; set; }
		public int OffsetOfLocalHeader { get; set; }
		public string FileName { get; set; }
		public byte[] ExtraField { get; set; }
		public string Comment { get; set; }

		/// <summary>
		/// The upper byte of Version names the system that made the entry; for example 0x031E gives
		/// 3, Unix.
		/// </summary>
		public HostSystem HostSystem { get { return (HostSystem)((Version >> 8) & 0xFF); } }
		/// <summary>
		/// Bytes from this record's start to the next one, used to step through the directory; for
		/// example a 10-byte name with no extra field or comment gives 56.
		/// </summary>
		public int SizeOf { get { return BaseSize + FileNameLength + ExtraFieldLength + CommentLength; } }
	}
}
