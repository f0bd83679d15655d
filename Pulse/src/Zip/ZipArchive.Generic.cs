/*
 * Zip archive over a stream, whose reading behaviour comes from the strategy type. The central
 * directory is parsed on first use through a Lazy value: a reader from the strategy locates the
 * end record, walks each directory entry, and files it in a dictionary by name. Entries later use
 * the same stream and strategy to read their local headers and open decoded streams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Pulse.Zip
{
	public class ZipArchive<T> : Disposable, IZipArchive where T : IZipStrategy, new()
	{
		private readonly T _zipStrategy;
		private readonly Stream _baseStream;
		private readonly bool _leaveOpen;
		private readonly Lazy<ZipInfo> _zipInfo;

		private class ZipInfo
		{
			private readonly ZipArchive<T> _zipArchive;
			internal readonly Dictionary<string, ZipArchiveEntry> Entries;
			internal long OffsetBeforZipfile;

			public ZipInfo ( ZipArchive<T> zipArchive, bool caseSensitive )
			{
				_zipArchive = zipArchive;
				Entries = new Dictionary<string, ZipArchiveEntry>( caseSensitive ? StringComparer.Ordinal
																				 : StringComparer.OrdinalIgnoreCase );

				Open();
			}

			private void Open ()
			{
				// The reader leaves the stream open by default, so disposing it here does not
				// close the archive stream.
				using ( var reader = _zipArchive.ZipStrategy.GetZipReader( _zipArchive.BaseStream ) )
				{
					var centralDir = reader.ReadEndOfCentralDir();

					// This is the count of bytes before the archive's start, such as a prepended
					// stub; the end record sits right after the central directory. Example: a
					// record at 1100, directory size 100 and directory offset 900 give 100, so the
					// directory is read from 1000.
					OffsetBeforZipfile = centralDir.OffsetOfFile - centralDir.SizeOfCentralDir - centralDir.OffsetOfCentralDir;

					long offset = OffsetBeforZipfile + centralDir.OffsetOfCentralDir;
					
					// Only the entry count for this disc is used.
					for (int entryNum = 0; entryNum < centralDir.EntriesOnThisDisc; entryNum++)
					{
						var entry = reader.ReadCentralDirEntry(offset);
						offset += entry.SizeOf;

						var zipArchiveEntry = new ZipArchiveEntry<T>(_zipArchive, entry);
						// Add throws on a repeated name; with case-insensitive lookup, names that
						// differ only in case count as repeats.
						Entries.Add(zipArchiveEntry.Name, zipArchiveEntry);
					}
				}
			}
		}

		public ZipArchive ( Stream input, bool caseSensitive = true, bool leaveOpen = false )
		{
			_baseStream = input;
			_leaveOpen = leaveOpen;
			_zipStrategy = new T();
			// Nothing is read from the stream until a member needs the entries.
			_zipInfo = new Lazy<ZipInfo>(() => new ZipInfo( this, caseSensitive));
		}

		// IZipArchive

		public bool ContainsEntry ( string name )
		{
			return _zipInfo.Value.Entries.ContainsKey(name);
		}

		public ZipArchiveEntry GetEntry ( string name )
		{
			ZipArchiveEntry entry;
			_zipInfo.Value.Entries.TryGetValue(name, out entry);
			// Returns null when no entry has that name.
			return entry;
		}

		public Stream OpenStream ( string name )
		{
			Stream stream = null;
			ZipArchiveEntry entry;

			if ( _zipInfo.Value.Entries.TryGetValue(name, out entry) )
				stream = entry.OpenStream();

			return stream;
		}

		public bool TestArchive ()
		{
			bool result = true;

			using ( var e = this.GetEnumerator() )
			{
				e.Reset();

				// The non-short-circuit & still calls MoveNext after a failure, but the loop ends
				// as soon as either side is false; an empty archive passes.
				while ( e.MoveNext() & result )
					result = e.Current.TestEntry();
			}

			return result;
		}

		// ZipFileInfo

		public int Count
		{
			get { return _zipInfo.Value.Entries.Count; }
		}

		// Internals

		internal T ZipStrategy
		{
			get { return _zipStrategy; }
		}

		internal Stream BaseStream
		{
			get { return _baseStream; }
		}

		internal long OffsetBeforZipfile
		{
			get { return _zipInfo.Value.OffsetBeforZipfile; }
		}

		// IDisposable, IEnumerable<ZipArchiveEntry>, IEnumerable

		public IEnumerator<ZipArchiveEntry> GetEnumerator()
		{
			return _zipInfo.Value.Entries.Values.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				// Checking IsValueCreated avoids parsing the directory just to dispose it.
				if ( _zipInfo.IsValueCreated )
					_zipInfo.Value.Entries.Clear();
				
				if (!_leaveOpen)
					_baseStream.Dispose();
			}
		}
	}
}
