/*
 * Storage that opens named streams, checks whether they exist, lists its entries, and splits or
 * joins paths.
 */
using System;
using System.IO;

namespace Pulse.Storage;

public interface IStorage : IDisposable
{
	Stream OpenStream(string name);

	bool StreamExists(string name);

	string GetDirectoryName(string path);

	string GetFileName(string path);

	string CombinePath(string path1, string path2);

	StorageEntry[] GetEntries();
}
