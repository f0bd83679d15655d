/*
 * Loads the Halloween piggy bank's custom scene through the shared download resource loader,
 * taking the scene name from a client property.
 */
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using Common.Analytics;
    using Common.Downloading;
    using Common.Downloading.Icons;
    using Common.Services;
    using Common.View;
    using Features.Common;
    using Pulse.Scene;

    public class HalloweenPiggyResourceLoader : AbstractResourceLoader<Node>, IHalloweenPiggyResourceLoader
    {
        private readonly IClientProperties _clientProperties;
        protected override string DownloadType { get; } = "CUSTOM_SCENES_HALLOWEEN";

        /// <summary>
        /// Empty when the property is unset. The name is read again on each access, so a changed
        /// property takes effect on the next call.
        /// </summary>
        private string CustomScene => _clientProperties.Get("features.halloween.piggyBank.customScene", string.Empty);

        public HalloweenPiggyResourceLoader(
            IDownloadManager downloadManager,
            IAnalyticsService analytics,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            IClientProperties clientProperties
        ) : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _clientProperties = clientProperties;
        }

        public TNode CreateCustomScene<TNode>(string itemName) where TNode : Node
        {
            return InnerCreatePopupView<TNode>(CustomScene, itemName, true);
        }


        public void StartLoading()
        {
            // No download is started when no scene name is configured.
            if (string.IsNullOrEmpty(CustomScene))
                return;
            StartLoadingResource(CustomScene);
        }

        /// <summary>
        /// HalloweenPiggyOperation checks this before calling CreateCustomScene, and falls back to
        /// the default view when it is false.
        /// </summary>
        public bool CustomSceneExists()
        {
            return IsLoaded(CustomScene);
        }

    }
}
