/*
 * Downloads and instantiates the RubyRush custom scene through the shared AbstractResourceLoader
 * machinery, with the download type "CUSTOM_SCENES". The scene name comes from a client property.
 * StartLoading begins the download, CustomSceneExists reports whether the scene is loaded, and
 * CreateCustomScene builds a node of the requested type from it.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
    public class RubyRushResourceLoader : AbstractResourceLoader<Node>, IRubyRushResourceLoader
    {
        private const string MachineIdName = "machine_id";
        protected override string DownloadType { get; } = "CUSTOM_SCENES";

        private readonly IClientProperties _clientProperties;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;

        /// <summary>
        /// Read again on every access, so a changed property takes effect on the next call; the
        /// default is an empty name.
        /// </summary>
        private string CustomScene => _clientProperties.Get("rubyRush.customScene", string.Empty);

        public RubyRushResourceLoader(IDownloadManager downloadManager,
            IAnalyticsService analytics,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            IClientProperties clientProperties,
            IBundleItemParameterHelper bundleItemParameterHelper,
            ILobbyArenaHolder lobbyArenaHolder,
            IGameIconProvider gameIconProvider)
        :base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _clientProperties = clientProperties;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
        }

        public TNode CreateCustomScene<TNode>(string itemName) where TNode : Pulse.Scene.Node
        {
            return InnerCreatePopupView<TNode>(CustomScene, itemName, true);
        }

        public void StartLoading()
        {
            // With no scene configured, nothing is downloaded.
            if (string.IsNullOrEmpty(CustomScene)) return;
            StartLoadingResource(CustomScene);
        }

        public bool CustomSceneExists()
        {
            // Checks the currently configured scene name, so it reflects any change to the
            // property.
            return IsLoaded(CustomScene);
        }
    }
}
