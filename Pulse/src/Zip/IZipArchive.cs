/*
 * Read access to a zip archive: name lookup, opening decoded entry streams, entry count,
 * enumeration and an integrity test.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Pulse.Zip
{
	public interface IZipArchive : IDisposable, IEnumerable<ZipArchiveEntry>
	{
		bool ContainsEntry(string name);
		ZipArchiveEntry GetEntry(string name);
		Stream OpenStream(string name);
		bool TestArchive(); // Not thread safe!
		int Count { get; }
	}
}
