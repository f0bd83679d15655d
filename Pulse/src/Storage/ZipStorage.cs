using System;
using System.IO;
using System.Linq;

namespace Pulse.Storage
{
	/// <summary>
	/// Storage abstraction which is used to access to a directory of zip file
	/// </summary>
	public class ZipStorage : IFileStorage
	{
		/// <summary>
		/// Create storage for access to a directory of <paramref name="zipArchive"/>.
		/// </summary>
		/// <param name="zipArchive">Zip archive</param>
		/// <param name="rootDir">Path to root directory in zip archive</param>
		public ZipStorage(Zip.IZipArchive zipArchive, string rootDir)
		{
			// Zip entry names use '/' and the prefix match in GetEntries relies on it, so a
			// non-empty root always ends with '/'. For example "data" becomes "data/", while null
			// and "" stay as they are.
			RootDirectory = String.IsNullOrEmpty(rootDir) || rootDir.EndsWith("/") ? rootDir : rootDir + "/";
			_zipArchive = zipArchive;
			// Every storage holds its own reference to the shared archive; Dispose releases it, so
			// sub-storages keep the archive alive independently.
			_zipArchive.AddReference();
		}

		/// <summary>
		/// Returns zip archive
		/// </summary>
		public Zip.IZipArchive ZipArchive { get { return _zipArchive; } }

		private Zip.IZipArchive _zipArchive;

		/// <summary>
		/// Path to archive
		/// </summary>
		public string RootDirectory { get; set; }

		/// <summary>
		/// Create storage for sub directory of zip.
		/// </summary>
		/// <param name="directory">Path to subdirectory.</param>
		/// <returns>Storage for path.</returns>
		public IFileStorage CreateSubStorage(string directory)
		{
			return new ZipStorage(_zipArchive, Path.Combine(RootDirectory, directory));
		}

		public StorageEntry[] GetEntries()
		{
			var entries = new SetArray<StorageEntry>();
			var separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
			// Depth is the number of path segments in the root. For example "a/b/" gives 2, so
			// direct children have 3 segments.
			var root = RootDirectory ?? String.Empty;
			var depth = root.Split(separators, StringSplitOptions.RemoveEmptyEntries).Length;
			foreach (var entry in _zipArchive)
			{
				// Entries outside the root are skipped; the check is a plain string prefix match.
				if (!entry.Name.StartsWith(root)) continue;
				var items = entry.Name.Split(separators, StringSplitOptions.RemoveEmptyEntries);
				if (!entry.IsDirectory && items.Length == depth + 1)
				{
					entries.Add(new StorageEntry(StorageEntry.EntryType.File, entry.Name));
				}
				else if (!entry.IsDirectory && items.Length > depth)
				{
					// Path.Combine joins with the platform separator and drops the trailing '/',
					// so these names can differ from explicit directory entries for the same
					// folder.
					string name = Path.Combine(items.Take(depth + 1).ToArray());
					entries.Add(new StorageEntry(StorageEntry.EntryType.Directory, name));
				}
				else if (entry.IsDirectory && items.Length == depth + 1)
				{
					entries.Add(new StorageEntry(StorageEntry.EntryType.Directory, entry.Name));
				}
			}
			return entries.Array;
		}

		public string GetDirectoryName(string path)
		{
			var dir = Path.GetDirectoryName(path);
			// The trailing '/' keeps directory names in the same form as RootDirectory; null or
			// empty results are returned unchanged.
			return String.IsNullOrEmpty(dir) ? dir : dir + "/";
		}

		public string GetFileName(string path)
		{
			return Path.GetFileName(path);
		}

		public string CombinePath(string path1, string path2)
		{
			return Path.Combine(path1, path2);
		}

		public bool StreamExists(string name)
		{
			return _zipArchive.ContainsEntry(RootDirectory != null ? Path.Combine(RootDirectory, name) : name);
		}

		/// <summary>
		/// Open <paramref name="name"/> in zip archive.
		/// </summary>
		/// <param name="name">Path to file in zip archive.</param>
		/// <returns>File content.</returns>
		public Stream OpenStream(string name)
		{
			Stream stream = null;
			if (_zipArchive != null && name != null)
			{
				stream = _zipArchive.OpenStream(RootDirectory != null ? Path.Combine(RootDirectory, name) : name);
				// Non-seekable entry streams are copied fully into memory, so callers can always
				// seek. Memory use grows with the entry size.
				if (stream != null && !stream.CanSeek)
				{
					Dev.Log.WriteLine("zip stream {0} not seekable !!! Creating copy !!!", name);
					Stream cache = new MemoryStream();
					stream.CopyTo(cache);
					cache.Seek(0, SeekOrigin.Begin);
					stream.Dispose();
					stream = cache;
				}
			}
			return stream;
		}

		public void Dispose()
		{
			// Releases the shared reference; after this, calls that use the archive fail or return
			// null.
			_zipArchive.Release();
			_zipArchive = null;
		}

		/// <summary>
		/// Return string representation of zip archive - path to zip file and directory.
		/// </summary>
		/// <returns>string representation of zip archive - path to zip file and directory</returns>
		public override string ToString()
		{
			return String.Format("ZipStorage(ZipPath: {0})", Path.Combine(RootDirectory, _zipArchive.ToString()));
		}
	}
}
