using System;
using System.IO;
using JetBrains.Annotations;

namespace Pulse.Storage
{
	/// <summary>
	/// Storage abstraction which is used to access to a directory of <see cref="FileSystem"/>
	/// </summary>
	public class FileStorage : IFileStorage
	{
		private bool _isDisposed;

		/// <summary>
		/// Creates storage which is used to access to a directory of <see cref="FileSystem"/>.
		/// </summary>
		/// <param name="rootDir">directory path within file system</param>
		public FileStorage(string rootDir)
		{
			RootDirectory = rootDir;
		}

		public string GetDirectoryName(string path)
		{
			return Path.GetDirectoryName(path);
		}

		public string GetFileName(string path)
		{
			return Path.GetFileName(path);
		}

		/// <summary>
		/// Combine two paths into one.
		/// </summary>
		/// <param name="path1">First path.</param>
		/// <param name="path2">Second path.</param>
		/// <returns></returns>
		public string CombinePath(string path1, string path2)
		{
			return Path.Combine(path1, path2);
		}

		/// <summary>
		/// Check if stream exist.
		/// </summary>
		/// <param name="name">Name of stream</param>
		/// <returns></returns>
		public bool StreamExists(string name)
		{
			// A null root treats the name as a path on its own; otherwise the name is resolved
			// against the root and normalised to a full path.
			var path = RootDirectory != null ? Path.GetFullPath(Path.Combine(RootDirectory, name)) : name;
			return File.Exists(path);
		}

		/// <summary>
		/// Open content stream by name.
		/// </summary>
		/// <param name="name">Name of content.</param>
		/// <returns>Opened stream.</returns>
		[CanBeNull]
		public Stream OpenStream(string name)
		{
			// Only opening a stream checks disposal; the path helpers and existence checks keep
			// working after Dispose.
			if (_isDisposed)
				throw new ObjectDisposedException(ToString());
			// A null name or a missing file gives null rather than an exception, which is why the
			// result is marked CanBeNull.
			Stream stream = null;
			if (name != null)
			{
				var path = RootDirectory != null ? Path.GetFullPath(Path.Combine(RootDirectory, name)) : name;
				if (File.Exists(path)) stream = File.OpenRead(path);
			}
			return stream;
		}

		/// <summary>
		/// File system root directory.
		/// </summary>
		public string RootDirectory { get; set; }

		/// <summary>
		/// Create storage for sub directory of file system.
		/// </summary>
		/// <param name="directory">Path to subdirectory.</param>
		/// <returns>Storage for path.</returns>
		public IFileStorage CreateSubStorage(string directory)
		{
			// Path.Combine returns the second part unchanged when it is rooted, so an absolute
			// directory escapes the current root.
			return new FileStorage(Path.Combine(RootDirectory, directory));
		}

		public void Dispose()
		{
			_isDisposed = true;
		}

		/// <summary>
		/// Return string representation of storage - file system root directory.
		/// </summary>
		/// <returns>String representation of storage - file system root directory</returns>
		public override string ToString()
		{
			return string.Format("FileStorage(RootDirectory: {0})", RootDirectory);
		}

		/// <summary>
		/// Lists only the immediate children of the root, each with its full path, in the order the
		/// file system returns them.
		/// </summary>
		public StorageEntry[] GetEntries()
		{
			var directoryInfo = new DirectoryInfo(RootDirectory);
			var entries = directoryInfo.GetFileSystemInfos();
			var entries2 = new StorageEntry[entries.Length];
			for (int i = 0; i < entries.Length; i++)
			{
				// Anything that is not a DirectoryInfo, such as a FileInfo, is reported as a file.
				var entryType = entries[i] is DirectoryInfo ? StorageEntry.EntryType.Directory : StorageEntry.EntryType.File;
				entries2[i] = new StorageEntry(entryType, entries[i].FullName);
			}
			return entries2;
		}
	}

	/// <summary>
	/// Describes one child of a storage root: whether it is a file or a directory, and its path.
	/// </summary>
	public struct StorageEntry
	{
		public enum EntryType { File, Directory };
		public readonly string Path;
		public readonly EntryType Entrytype;

		public StorageEntry(EntryType entryType, string path)
		{
			Path = path;
			Entrytype = entryType;
		}

		public override string ToString()
		{
			return string.Format("{0} [{1}]", Entrytype, Path);
		}
	}
}
