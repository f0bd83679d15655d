/*
 * Holds the end-of-central-directory record, a fixed 22-byte tail plus a comment, which locates
 * the central directory.
 */
namespace Pulse.Zip
{
	internal class EndOfCentralDir
	{
		public static int Signature { get { return 0x06054b50; } }
		public static int BaseSize { get { return 22; } }

		public int NumOfThisDisc { get; set; }
		public int StartCentralDirDisc { get; set; }
		public int EntriesOnThisDisc { get; set; }
		public int EntriesInCentralDir { get; set; }
		public int SizeOfCentralDir { get; set; }
		public int OffsetOfCentralDir { get; set; }
		/// <summary>
		/// Where the record was found in the stream, filled in by the reader rather than read from
		/// the record.
		/// </summary>
		public long OffsetOfFile { get; set; }
		public int CommentLength { get; set; }
		public string Comment { get; set; }

		public int SizeOf { get { return BaseSize + CommentLength; } }
	}
}
