/*
 * Holds the two client property key strings for the multi-feature lobby banner: an on/off flag and
 * a feature switch delay.
 */
namespace Solrivex.FeaturePlugins.MultiFeatureLobbyBanner
{
	public static class MultiFeatureLobbyBannerConstants
	{
		public static class ClientProperties
		{
			public const string Enabled = "features.multiFeatureLobbyBanner.enabled";
			public const string FeatureSwitchDelay = "multiFeatureLobbyBanner.featureSwitchDelay";
		}
	}
}
