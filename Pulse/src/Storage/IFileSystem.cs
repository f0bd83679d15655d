/*
 * Provides special folder paths and asset storages.
 */
using System;

namespace Pulse.Storage;

public interface IFileSystem : IDisposable
{
	string GetFolderPath(SpecialFolder folder);

	IFileStorage AssetStorage { get; }

	IFileStorage CreateAssetStorage(string path);
}
