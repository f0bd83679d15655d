/*
 * Stream storage rooted at a settable directory that can create sub-storages.
 */
using System;

namespace Pulse.Storage;

public interface IFileStorage : IStorage, IDisposable
{
	string RootDirectory { get; set; }

	IFileStorage CreateSubStorage(string directory);
}
