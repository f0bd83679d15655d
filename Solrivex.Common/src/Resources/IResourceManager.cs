using Pulse.Content;
using Pulse.Storage;
using System;

namespace Solrivex.Common.Resources
{
    /// <summary>
    /// Owns content managers for resource paths; dispose to release them.
    /// </summary>
    public interface IResourceManager: IDisposable
    {
        /// <summary>
        /// Must run before content managers are requested.
        /// </summary>
        void Initialize();
        IHierarchicContentManager GetContentManager(string path);
        /// <summary>
        /// Registers the storage as the source for content under path.
        /// </summary>
        void AddContent(IFileStorage storage, string path);

        /// <summary>
        /// Clear cache, remove all managers that contains path.
        /// Then add zipStorage as resource instead of path
        /// </summary>
        void OverrideContent(string path, ZipStorage resourceZip);
    }
}
