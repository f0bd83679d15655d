/*
 * Connects the competition panel to the feature system. It names the feature and its resource
 * bundle, and uses one plugin type for both the scroll slot and the multi-feature banner slot. The
 * panel is gated on a client flag and on the bundle being downloaded. The game composite config
 * reuses these two checks as its registration condition and finds its root view through the
 * GameController child.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Competitions;
using Solrivex.Features.Competitions.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Machines;
using Solrivex.Machines.Competitions;

namespace Solrivex.FeaturePlugins.Competition
{
	public class CompetitionFeature : FeatureBase
	{
		public override string Name => CompetitionConstants.FeatureName;

		public override string ResourceBundleName => CompetitionConstants.BundleName;

		public override Type ScrollPluginType => typeof(CompetitionPlugin);
		/// <summary>
		/// The same plugin type serves both slots.
		/// </summary>
		public override Type MultiFeatureBannerChildPluginType => typeof(CompetitionPlugin);

		/// <summary>
		/// The panel stays off unless the client property is present and true.
		/// </summary>
		public override bool IsEnabled(IClientProperties clientProperties)
		{
			return clientProperties.Get<bool>("features.competitions.enabled", false);
		}

		public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
		{
			// Readiness checks only the bundle named by the same constant that ResourceBundleName
			// returns.
			return downloadableResourceManager.IsBundleReady(CompetitionConstants.BundleName);
		}
		
		private CompositeChildConfig _gameCompositeChildConfig;

        public override CompositeChildConfig GameCompositeChildConfig
        {
            get
            {
	            // The config is built once and cached, so every later read returns the same
	            // instance. This lazy check is not guarded against concurrent first reads.
	            if (_gameCompositeChildConfig == null)
	            {
		            // The registration lambda runs both checks again on every call with the
		            // arguments passed in, so the cached config still reflects current flags and
		            // downloads.
		            _gameCompositeChildConfig = new CompositeChildConfig()
		            {
			            Registration = new CompositeChildRegistration(
				            typeof(CompetitionPanelController),
				            false,
				            (clientProperties, downloadadbleManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadadbleManager)),

			            RootViewFinder = (controller) =>
				            controller
					            .GetChild<GameController>().View
		            };
	            }

	            return _gameCompositeChildConfig;
            }
        }
	}
}
