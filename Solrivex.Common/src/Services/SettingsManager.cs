/*
 * Maps settings onto the local file system under the "$SETTINGS" directory. Each subdirectory
 * becomes a named SettingsStore, and the main sections live directly in that root;
 * DeleteMainSection treats a main section as a file named after it. Every call builds a fresh
 * store object, and all of them share the one injected lock.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Common.Services
{
	public class SettingsManager : ISettingsManager
	{
		private readonly ILocalFileSystem _localFileSystem;
		private readonly IFileSystemLock _fileSystemLock;

		public SettingsManager(ILocalFileSystem localFileSystem, IFileSystemLock fileSystemLock)
		{
			_localFileSystem = localFileSystem;
			_fileSystemLock = fileSystemLock;
		}

		public ISettingsStore GetSettingsStore(string name)
		{
			IDirectory rootDirectory = _localFileSystem.GetDirectory("$SETTINGS");
			IDirectory directory = rootDirectory.GetDirectory(name);
			return new SettingsStore(directory, _fileSystemLock);
		}

		public IEnumerable<ISettingsStore> GetStores()
		{
			IDirectory rootDirectory = _localFileSystem.GetDirectory("$SETTINGS");

			// Select is deferred: the directories are listed when this method runs, but a new
			// SettingsStore is built for each directory every time the result is enumerated.
			return rootDirectory.GetDirectories().Select(dir => new SettingsStore(dir, _fileSystemLock));
		}

		public IEnumerable<ISettingsSection> GetMainSections()
		{
			IDirectory rootDirectory = _localFileSystem.GetDirectory("$SETTINGS");
			var mainSettingsStore = new SettingsStore(rootDirectory, _fileSystemLock);
			return mainSettingsStore.GetSections();
		}

		public ISettingsSection GetMainSection(string name)
		{
			IDirectory directory = _localFileSystem.GetDirectory("$SETTINGS");
			var mainSettingsStore = new SettingsStore(directory, _fileSystemLock);
			return mainSettingsStore.GetOrAddSection(name);
		}

		public void DeleteMainSection(string name)
		{
			IFile mainSection = _localFileSystem.GetFile(Path.Combine("$SETTINGS", name));
			mainSection.Delete();
		}

		public void ClearSettings()
		{
			// Removes the whole root through RmDirSafe, so named stores and main sections go
			// together.
			_localFileSystem.GetDirectory("$SETTINGS").RmDirSafe();
		}
	}
}
