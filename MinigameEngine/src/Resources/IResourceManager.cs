/*
 * Disposable loader that returns scene entities by zip and scene name, with optional caching and a
 * per-zip Clear.
 */
using System;

namespace MinigameEngine.Resources
{
	public interface IResourceManager : IDisposable
	{
		IResourceEntity GetScene(string zipName, string sceneName, bool cache = true);

		void Clear(string zipName);
	}
}
