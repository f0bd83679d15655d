/*
 * Builds a tree of content managers rooted at "Lobby" from the asset folder named after the
 * coordinate-system height, then lets callers patch content, override it with zips, and look it up
 * by path.
 */
using System;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Storage;

namespace Solrivex.Common.Resources
{
    public class ResourceManager : IResourceManager, IDisposable
    {
        private readonly Game _game;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private IHierarchicContentManager _rootContent;

        public ResourceManager(Game game, ICoordinateSystemInfoProvider coordinateSystemInfoProvider)
        {
            _game = game;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
        }

        /// <summary>
        /// Must be called before the other methods, all of which use _rootContent.
        /// </summary>
        public void Initialize()
        {
            // The storage path joins the height and "Lobby", for example "640" and "Lobby" joined
            // through the storage's CombinePath.
            var storage =
                _game.Platform.FileSystem.CreateAssetStorage(
                    _game.Platform.FileSystem.AssetStorage.CombinePath(_coordinateSystemInfoProvider.CoordinateSystemHeight.ToString(), "Lobby"));
            var rootContent = new ContentManagerNode("Lobby", null);
            _rootContent = rootContent;
            storage.InitStorageHierarchyWithZips(_rootContent, _game);

            // Adds to the root a content manager that reads from the storage of the Common.zip
            // node created by the zip hierarchy setup.
            var content = (HierarchicContentManager)_rootContent.GetById("Common.zip");

            rootContent.AddContent(new ContentManager(_game, content.Storage));
        }

        public void AddContent(IFileStorage storage, string path)
        {
            _rootContent.PatchContentManager(_game, storage, path);
        }

        public void OverrideContent(string path, ZipStorage resourceZip)
        {
            _rootContent.SetupContentManager(_game, path, resourceZip);
        }

        public IHierarchicContentManager GetContentManager(string path)
        {
            return _rootContent.GetByPath(path);
        }

        public void Dispose()
        {
            // Disposal of the content tree runs through ContextMarshaller with the game instance
            // instead of directly on the calling thread.
            ContextMarshaller.Marshal(_game, () => _rootContent.Dispose());
        }
    }
}
