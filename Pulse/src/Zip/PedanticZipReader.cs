/*
 * Reader that decodes every field of the three zip records, including comments and extra fields,
 * so entries can later be checked against each other. Each read runs under the stream lock and
 * uses BinaryReader's little-endian values, with names and comments decoded as UTF-8.
 */
using System;
using System.IO;
using System.Text;

namespace Pulse.Zip
{
	internal class PedanticZipReader : AbstractZipReader
	{
		public PedanticZipReader (Stream input, bool leaveOpen = true)
				: base(input, leaveOpen)
		{
		}

		internal override EndOfCentralDir ReadEndOfCentralDir()
		{
			var cDir = new EndOfCentralDir();

			lock (BaseStream)
			{
				long offset = FindCentralDir();

				if (offset == -1)
					throw new InvalidDataException("Could not found central dir");

				cDir.OffsetOfFile = offset;
				// Skips only the 4-byte signature; the disc numbers and both entry counts are
				// read.
				BaseStream.Seek(offset + 4, SeekOrigin.Begin);

				cDir.NumOfThisDisc = BinReader.ReadInt16();
				cDir.StartCentralDirDisc = BinReader.ReadInt16();
				cDir.EntriesOnThisDisc = BinReader.ReadInt16();
				cDir.EntriesInCentralDir = BinReader.ReadInt16();
				cDir.SizeOfCentralDir = BinReader.ReadInt32();
				cDir.OffsetOfCentralDir = BinReader.ReadInt32();
				cDir.CommentLength = BinReader.ReadInt16();
				// Reading the comment leaves the stream at the end of the record.
				cDir.Comment = Encoding.UTF8.GetString(BinReader.ReadBytes(cDir.CommentLength), 0, cDir.CommentLength);
			}

			return cDir;
		}

		internal override CentralDirEntry ReadCentralDirEntry(long entryOffset)
		{
			var entry = new CentralDirEntry();

			lock (BaseStream)
			{
				// After a full record the stream already sits at the next one, so consecutive
				// entries are read without seeking.
				if (BaseStream.Position != entryOffset)
					BaseStream.Seek(entryOffset, SeekOrigin.Begin);

				entry.ReadedSignature = BinReader.ReadInt32();
				entry.Version = BinReader.ReadInt16();
				entry.VersionNeeded = BinReader.ReadInt16();
				entry.Flag = BinReader.ReadInt16();
				entry.CompressionMethod = (CompressionMethod)BinReader.ReadInt16();
				entry.DosTime = BinReader.ReadInt32();
				entry.Crc = BinReader.ReadInt32();
				entry.CompressedSize = BinReader.ReadInt32();
				entry.UncompressedSize = BinReader.ReadInt32();
				entry.FileNameLength = BinReader.ReadInt16();
				entry.ExtraFieldLength = BinReader.ReadInt16();
				entry.CommentLength = BinReader.ReadInt16();
				entry.DiscStartNum = BinReader.ReadInt16();
				entry.InternalAttr = BinReader.ReadInt16();
				entry.ExternalAttr = BinReader.ReadInt32();
				entry.OffsetOfLocalHeader = BinReader.ReadInt32();
				entry.FileName = Encoding.UTF8.GetString(BinReader.ReadBytes(entry.FileNameLength), 0, entry.FileNameLength);
				entry.ExtraField = BinReader.ReadBytes(entry.ExtraFieldLength);
				// Name, extra field and comment are all consumed, so the stream ends exactly
				// SizeOf bytes past the record's start.
				entry.Comment = Encoding.UTF8.GetString(BinReader.ReadBytes(entry.CommentLength), 0, entry.CommentLength);
			}

			return entry;
		}

		internal override LocalFileHeader ReadFileHeader(long fileOffset)
		{
			var entry = new LocalFileHeader();

			lock (BaseStream)
			{
				// Reading starts at the signature, so ReadedSignature can be compared with
				// LocalFileHeader.Signature by the entry test.
				if (BaseStream.Position != fileOffset)
					BaseStream.Seek(fileOffset, SeekOrigin.Begin);

				entry.ReadedSignature = BinReader.ReadInt32();
				entry.VersionNeeded = BinReader.ReadInt16();
				entry.Flag = BinReader.ReadInt16();
				entry.CompressionMethod = (CompressionMethod)BinReader.ReadInt16();
				entry.DosTime = BinReader.ReadInt32();
				entry.Crc = BinReader.ReadInt32();
				entry.CompressedSize = BinReader.ReadInt32();
				entry.UncompressedSize = BinReader.ReadInt32();
				entry.FileNameLength = BinReader.ReadInt16();
				entry.ExtraFieldLength = BinReader.ReadInt16();
				entry.FileName = Encoding.UTF8.GetString(BinReader.ReadBytes(entry.FileNameLength), 0, entry.FileNameLength);
				// The stream is left at the first byte of the entry data.
				entry.ExtraField = BinReader.ReadBytes(entry.ExtraFieldLength);
			}

			return entry;
		}
	}
}
