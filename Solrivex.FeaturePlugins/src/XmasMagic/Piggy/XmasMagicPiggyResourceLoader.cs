/*
 * Resource loader for an optional downloadable piggy scene whose name comes from a client
 * property. StartLoading requests the scene, CustomSceneExists reports whether it is loaded, and
 * CreateCustomScene builds a popup view from a named item inside it.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    public class XmasMagicPiggyResourceLoader : AbstractResourceLoader<Node>, IXmasMagicPiggyResourceLoader
    {
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Read on every access, so a property change between StartLoading and CreateCustomScene
        /// changes which resource is used.
        /// </summary>
        private string CustomScene => _clientProperties.Get<string>("features.xmas_magic.piggyBank.customScene", string.Empty);

        protected override string DownloadType { get; } = "CUSTOM_SCENES_PIGGY_XMAS_MAGIC";

        public XmasMagicPiggyResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator, IClientProperties clientProperties) : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _clientProperties = clientProperties;
        }

        public TNode CreateCustomScene<TNode>(string itemName) where TNode : Node
        {
            return InnerCreatePopupView<TNode>(CustomScene, itemName);
        }

        public void StartLoading()
        {
            // When no scene is configured, nothing is requested.
            if (string.IsNullOrEmpty(CustomScene)) return;
            
            StartLoadingResource(CustomScene);
        }
        
        /// <summary>
        /// The operations call this before CreateCustomScene and fall back to the default view when
        /// it returns false.
        /// </summary>
        public bool CustomSceneExists()
        {
            return IsLoaded(CustomScene);
        }
    }
}
