/*
 * Base for the archive readers. It holds the archive stream with a BinaryReader over it, and finds
 * the end-of-central-directory record by scanning backwards from the end of the stream. On dispose
 * it closes the stream unless told to leave it open. Subclasses read the three record kinds under
 * a lock on the stream.
 */
using System;
using System.IO;

namespace Pulse.Zip
{
	public abstract class AbstractZipReader : Disposable
	{

		/// <summary>
		/// The scan covers at most this many bytes before the last possible record position, which
		/// is the longest comment a 16-bit length allows.
		/// </summary>
		private const int MaxVariableData = UInt16.MaxValue;
		private readonly bool _leaveOpen;

		protected readonly Stream BaseStream;
		protected readonly  BinaryReader BinReader;

		protected AbstractZipReader (Stream input, bool leaveOpen)
		{
			BaseStream = input;
			_leaveOpen = leaveOpen;
			BinReader = new BinaryReader(BaseStream);
		}

		/// <summary>
		/// Returns the record's offset, or -1 if no signature is found. Example: a 100-byte file
		/// with no comment starts at 78, seeks there and decrements to 77, matches, and the final
		/// increment gives back 78.
		/// </summary>
		protected long FindCentralDir ()
		{
			long offset = BaseStream.Seek(0, SeekOrigin.End) - EndOfCentralDir.BaseSize;
			long minimum = Math.Max(offset - MaxVariableData, 0);

			do
			{
				if (offset < minimum) return -1;
				BaseStream.Seek(offset--, SeekOrigin.Begin);
			} while (BinReader.ReadInt32() != EndOfCentralDir.Signature);

			return ++offset;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (!_leaveOpen)
				{
					lock (BaseStream)
					{
						BaseStream.Dispose();
					}
				}
			}
		}

		internal abstract EndOfCentralDir ReadEndOfCentralDir ();
		internal abstract CentralDirEntry ReadCentralDirEntry (long entryOffset);
		internal abstract LocalFileHeader ReadFileHeader (long fileOffset);
	}
}
