/*
 * Turns finished downloads into engine objects: plain textures, texture and sprite nodes from a
 * file's folder, and scene nodes or resolved views from a zip archive. Each method takes a content
 * manager from the content cache. Folder managers are keyed by the destination's directory and zip
 * managers by the full destination path, and every release uses the same key as the matching get.
 * Except in LoadTexture, that release is either done at once when loading fails or tied to the
 * returned node through AddOwnerhip. Scene failures are reported as "scene_load_error" analytics
 * events before an exception is thrown.
 */
using System;
using System.IO;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Lobby.Lobby;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Scene;
using Environment = System.Environment;
using FluentClientEvent = Solrivex.Common.Analytics.ClientEventsTracking.FluentClientEvent;

namespace Solrivex.Common.Downloading.Icons
{
    public class DownloadResourceLoader : IDownloadResourceLoader
    {
        private readonly Game _game;
        private readonly IContentCache _contentCache;
        private readonly IViewFactory _viewFactory;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IAnalyticsService _analyticsService;

        public DownloadResourceLoader(Game game, IContentCache contentCache, IViewFactory viewFactory, ILifetimeScope lifetimeScope, IAnalyticsService analyticsService)
        {
            _game = game;
            _contentCache = contentCache;
            _viewFactory = viewFactory;
            _lifetimeScope = lifetimeScope;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The file name becomes the asset name inside a manager for its folder:
        /// "$CACHE/Ava/42_64x64.png" gives manager key "$CACHE/Ava" and asset "42_64x64.png".
        /// Nothing is released here, so a caller that keeps the texture must release it, as
        /// LoadPopupFromTexture does.
        /// </summary>
        public Texture2D LoadTexture(IDownloadTask download)
        {
            var resourceName = GetResourceName(download.Destination);
            var textureManager = _contentCache.GetContentManager(Path.GetDirectoryName(download.Destination));
            return textureManager.Load<Texture2D>(resourceName);
        }

        /// <summary>
        /// Lets IconProviderBase pass this overload as a loader delegate taking a download task.
        /// </summary>
        public Node LoadTextureRenderer(IDownloadTask download)
        {
            var destination = download.Destination;
            return LoadTextureRenderer(destination);
        }

        public Node LoadTextureRenderer(string destination)
        {
            var resourceName = GetResourceName(destination);
            var textureManager = _contentCache.GetContentManager(Path.GetDirectoryName(destination));
            var textureNode = new TextureNode(_game, textureManager);
            textureNode.TextureRenderer.StretchMode = StretchMode.Fit;
            textureNode.TextureRenderer.StretchDirection = StretchDirection.Both;
            textureNode.TextureName = resourceName;
            // The texture is checked only after Initialize. When it is null, the node is disposed,
            // the manager is released and null is returned, which IconProviderBase then treats as
            // no resource.
            textureNode.Initialize();
            if (textureNode.TextureRenderer.Texture == null)
            {
                textureNode.Dispose();
                _contentCache.ReleaseContentManager(Path.GetDirectoryName(destination));
                return null;
            }
            // Ties the single release for the manager taken above to the node, so it is not
            // released twice on the success path.
            textureNode.AddOwnerhip(new DisposeAction(() => _contentCache.ReleaseContentManager(Path.GetDirectoryName(destination))));
            return textureNode;
        }

        public Node LoadScene(IDownloadTask download, string sceneName)
        {
            // The manager is keyed by the whole archive path, which is why every release in this
            // method passes download.Destination rather than its folder.
            var contentManager = _contentCache.GetContentManagerFromZip(download.Destination);
            var node = contentManager.Load<Node>(sceneName);
            if (node == null)
            {
                // The event value is the literal "Node" because no view type is involved. The
                // manager is released before throwing so a failed scene does not keep the archive
                // loaded.
                _analyticsService.TrackEvent(new FluentClientEvent("scene_load_error", download.Uri)
                    .WithEventValue("Node")
                    .WithFeatureId("error_loading_node")
                    .WithSubfeature(sceneName));
                _contentCache.ReleaseContentManager(download.Destination);
                throw new Exception("Error loading node from scene");
            }
            node.AddOwnerhip(new DisposeAction(() => _contentCache.ReleaseContentManager(download.Destination)));
            return node;
        }

        /// <summary>
        /// The sprite name is the file name. No load check is made here, and the manager's release
        /// is tied to the sprite node.
        /// </summary>
        public Node LoadSprite(IDownloadTask download)
        {
            var resourceName = GetResourceName(download.Destination);
            var textureManager = _contentCache.GetContentManager(Path.GetDirectoryName(download.Destination));
            var sprite = new SpriteNode(_game, textureManager);
            sprite.SpriteName = resourceName;
            sprite.AddOwnerhip(new DisposeAction(() => _contentCache.ReleaseContentManager(Path.GetDirectoryName(download.Destination))));
            return sprite;
        }

        public TView LoadPopupFromTexture<TView>(IDownloadTask downloadTask) where TView : Node
        {
            // LoadTexture took the folder's manager, and from here this method owns its release,
            // either on the failure branch or through the view.
            var texture = LoadTexture(downloadTask);
            if (texture == null)
            {
                _contentCache.ReleaseContentManager(Path.GetDirectoryName(downloadTask.Destination));
                throw new Exception("Error loading popup image");
            }
            // Only views implementing IPopupWithImage receive the texture. Other views still carry
            // the manager release added below.
            var node = _viewFactory.CreateView<TView>();
            if (node is IPopupWithImage)
            {
                (node as IPopupWithImage).SetImage(texture);
            }
            //texture will be released along with node destruction
            node.AddOwnerhip(new DisposeAction(() => _contentCache.ReleaseContentManager(Path.GetDirectoryName(downloadTask.Destination))));
            return node;
        }

        /// <summary>
        /// When the scene stream is missing, sceneShouldExist chooses the outcome: true reports
        /// "no_scene" and throws, false returns null. The manager is released in both cases.
        /// </summary>
        public TView LoadPopupFromScene<TView>(IDownloadTask download, string sceneName, bool sceneShouldExist = true) where TView : Node
        {
            var viewType = typeof(TView);
            var contentManager = _contentCache.GetContentManagerFromZip(download.Destination);
            Node node;
            // The stream is disposed when this block ends, after the node has been loaded from it
            // and its release registered.
            using (var stream = contentManager.OpenStream(sceneName))
            {
                if (stream == null)
                {
                    _contentCache.ReleaseContentManager(download.Destination);
                    if (sceneShouldExist)
                    {
                        _analyticsService.TrackEvent(
                            new FluentClientEvent("scene_load_error", download.Uri)
                                .WithEventValue(typeof(TView).Name)
                                .WithFeatureId("no_scene")
                                .WithSubfeature(sceneName));
                        throw new Exception("Error loading popup scene, scene does not exist");
                    }

                    return default(TView);
                }
                node = contentManager.Load<Node>(sceneName, stream);
                if (node == null)
                {
                    _analyticsService.TrackEvent(new FluentClientEvent("scene_load_error", download.Uri)
                        .WithEventValue(typeof(TView).Name)
                        .WithFeatureId("error_loading_node")
                        .WithSubfeature(sceneName));
                    _contentCache.ReleaseContentManager(download.Destination);
                    throw new Exception("Error loading popup scene");
                }
                node.AddOwnerhip(new DisposeAction(() => _contentCache.ReleaseContentManager(download.Destination)));
            }

            // Asking for Node itself skips the container and returns the loaded scene root.
            if (viewType == typeof(Node))
            {
                return node as TView;
            }
            try
            {
                // Autofac builds TView and hands the loaded node to any constructor parameter of
                // type Node.
                var view = _lifetimeScope.Resolve<TView>(new TypedParameter(typeof(Node), node));
                return view;
            }
            catch (Exception e)
            {
                // On a resolve failure, the node is detached and disposed along with its parent if
                // that is disposable. Disposing the node also runs the release registered above.
                // The error is then reported with the exception message and rethrown wrapped.
                var parent = node.Parent;
                parent?.RemoveChild(node, ComponentRemoveMode.Dispose);
                (parent as IDisposable)?.Dispose();
                node.Dispose();
                _analyticsService.TrackEvent(new FluentClientEvent("scene_load_error", download.Uri)
                    .WithEventValue(typeof(TView).Name)
                    .WithFeatureId("error_creating_view")
                    .WithSubfeature(sceneName).WithAdditionalParams(e.Message));
                throw new Exception("Error loading popup scene", e);
            }
        }

        /// <summary>
        /// Returns the last path segment, "42_64x64.png" for "$CACHE/Ava/42_64x64.png", or an empty
        /// string when the path ends with a separator.
        /// </summary>
        protected string GetResourceName(string destination)
        {
            return Path.GetFileName(destination);
        }
    }
}
