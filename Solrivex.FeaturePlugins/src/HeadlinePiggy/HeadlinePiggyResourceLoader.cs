/*
 * Downloads and creates an optional custom piggy-bank scene named by a client property, using the
 * base resource loader's download and view machinery.
 */
using System.Xml.Serialization;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public class HeadlinePiggyResourceLoader<TManager> : AbstractResourceLoader<Node>, IHeadlinePiggyResourceLoader<TManager> 
        where TManager : IHeadlineManagerWithPiggy
    {
        private readonly IClientProperties _clientProperties;
        private readonly IHeadlinePiggyConstants<TManager> _headlineConstants;

        /// <summary>
        /// Read on every access from the key features.&lt;feature name&gt;.piggyBank.customScene,
        /// with an empty default when the property is absent.
        /// </summary>
        private string CustomScene => _clientProperties.Get("features." + _headlineConstants.ClientPropertyFeatureName + ".piggyBank.customScene", string.Empty);
        
        public HeadlinePiggyResourceLoader(IDownloadManager downloadManager, IAnalyticsService analytics, DownloadHelper downloadHelper, IDownloadResourceLoader downloadResourceLoader, IViewFactory viewFactory, IDownloadTaskCreator downloadTaskCreator, IClientProperties clientProperties, IHeadlinePiggyConstants<TManager> headlineConstants)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
            _clientProperties = clientProperties;
            _headlineConstants = headlineConstants;
        }

        /// <summary>
        /// The download type is taken from the per-manager constants rather than fixed here.
        /// </summary>
        protected override string DownloadType => _headlineConstants.DownloadType;

        public TNode CreateCustomScene<TNode>(string itemName) where TNode : Node
        {
            return InnerCreatePopupView<TNode>(CustomScene, itemName, true);
        }

        public void StartLoading()
        {
            // Loading is skipped when no scene name is configured. Otherwise the download starts,
            // and CustomSceneExists reports once the scene is loaded.
            if (string.IsNullOrEmpty(CustomScene))
                return;
            
            StartLoadingResource(CustomScene);
        }

        public bool CustomSceneExists()
        {
            // True only once the configured scene has loaded. HeadlinePiggyOperation checks this
            // before calling CreateCustomScene.
            return IsLoaded(CustomScene);
        }
    }
}
