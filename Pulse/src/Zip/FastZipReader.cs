/*
 * Reader that takes only the fields needed to list and open entries. From the end record it reads
 * the entry count, size and offset; from each directory entry, the fixed fields and name; from
 * local headers, just the two lengths that give the data offset. Every read holds the stream lock,
 * so it cannot interleave with entry streams.
 */
using System;
using System.IO;
using System.Text;

namespace Pulse.Zip
{
	internal class FastZipReader : Pulse.Zip.AbstractZipReader
	{
		public FastZipReader (Stream input, bool leaveOpen = true)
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
				// Skips the 4-byte signature and the two 2-byte disc numbers.
				BaseStream.Seek(offset + 8, SeekOrigin.Begin);

				cDir.EntriesOnThisDisc = BinReader.ReadInt16();

				// Unused data: EntriesInCentralDir
				BaseStream.Seek(2, SeekOrigin.Current);

				cDir.SizeOfCentralDir = BinReader.ReadInt32();
				cDir.OffsetOfCentralDir = BinReader.ReadInt32();
				cDir.CommentLength = BinReader.ReadInt16();
			}

			return cDir;
		}

		internal override CentralDirEntry ReadCentralDirEntry(long entryOffset)
		{
			var entry = new CentralDirEntry();

			lock (BaseStream)
			{
				// The seek is skipped when the stream is already at that offset.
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
				// The extra field and comment are not read, so the stream is left inside this
				// record; the caller steps by SizeOf, and the next call seeks.
				entry.FileName = Encoding.UTF8.GetString(BinReader.ReadBytes(entry.FileNameLength), 0, entry.FileNameLength);
			}

			return entry;
		}

		internal override LocalFileHeader ReadFileHeader(long fileOffset)
		{
			var header = new LocalFileHeader();

			lock (BaseStream)
			{
				// The name and extra-field lengths sit at byte 26 of the local header; the other
				// fields stay at their defaults, so only SizeOf is meaningful on the result.
				BaseStream.Seek(fileOffset + 26, SeekOrigin.Begin);
				header.FileNameLength = BinReader.ReadInt16();
				header.ExtraFieldLength = BinReader.ReadInt16();
			}

			return header;
		}
	}
}
