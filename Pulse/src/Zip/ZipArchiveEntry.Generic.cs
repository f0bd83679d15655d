/*
 * Entry bound to its archive, which reads its local header through the archive's strategy before
 * opening or testing.
 */
using System.IO;

namespace Pulse.Zip
{
	internal class ZipArchiveEntry<T> : ZipArchiveEntry where T : IZipStrategy, new()
	{
		private readonly bool _hasHeader;
		private readonly ZipArchive<T> _archive;

		internal ZipArchiveEntry ( ZipArchive<T> archive, CentralDirEntry entry ) : base(entry)
		{
			_archive = archive;
			_hasHeader = false;
		}

		public ZipArchive<T> Archive
		{
			get { return _archive; }
		}

		public override Stream OpenStream ()
		{
			// Read header if not exist 
			ReadHeader();

			// The data starts right after the local header. Example: no prefix, a header at 0, an
			// 8-byte name and no extra field give 38; the window length is the compressed size.
			long offset = _archive.OffsetBeforZipfile + CentralDirEntry.OffsetOfLocalHeader + Header.SizeOf;
			var bufStream = new BoundedInputStream(_archive.BaseStream, offset, CentralDirEntry.CompressedSize);
			
			return _archive.ZipStrategy.GetDecodedStream(bufStream, CentralDirEntry.CompressionMethod );
		}


		public override bool TestEntry ()
		{
			// Read header if not exist 
			ReadHeader();

			IZipEntryTest entryTest = _archive.ZipStrategy.GetEntryTest();

			return entryTest.CheckEntry(this);
		}

		protected void ReadHeader ()
		{
			if ( !_hasHeader )
			{
				// The reader leaves the archive stream open.
				using ( var reader = _archive.ZipStrategy.GetZipReader( _archive.BaseStream ) )
				{
					Header = reader.ReadFileHeader( _archive.OffsetBeforZipfile + CentralDirEntry.OffsetOfLocalHeader );
				}
			}
		}
	}
}
