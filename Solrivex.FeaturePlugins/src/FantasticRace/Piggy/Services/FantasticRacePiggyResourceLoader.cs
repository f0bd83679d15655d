/*
 * Loads and builds the piggy-bank custom scene named by a client property, using the base resource
 * loader's download and view creation. The scene name is read on each access and defaults to
 * empty, so when nothing is configured StartLoading does nothing.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Pulse.Scene;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Services
{
    public class FantasticRacePiggyResourceLoader : AbstractResourceLoader<Node>, IFantasticRacePiggyResourceLoader
    {
        private readonly IClientProperties _clientProperties;

        private string CustomScene => _clientProperties.Get("features.fantastic_race.piggyBank.customScene", string.Empty);
        
        protected override string DownloadType { get; } = "CUSTOM_SCENES_FANTASTIC_RACE";

        public FantasticRacePiggyResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator, IClientProperties clientProperties)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _clientProperties = clientProperties;
        }

        public TNode CreateCustomScene<TNode>(string itemName) where TNode : Node
        {
            // Builds from whichever scene the property names at call time, so a changed property
            // can point at a scene other than the one that was loaded.
            return InnerCreatePopupView<TNode>(CustomScene, itemName);
        }

        public void StartLoading()
        {
            if (string.IsNullOrEmpty(CustomScene)) return;
            
            StartLoadingResource(CustomScene);
        }

        public bool CustomSceneExists()
        {
            // Checks the name the property holds now, not the name that was passed to
            // StartLoading.
            return IsLoaded(CustomScene);
        }
    }
}
