/*
 * Holds the buy slot feature's name, a bundle name that is the same string, the key of the
 * per-slot enabled setting, and the key of the flag that records the tooltip as shown.
 */
namespace Solrivex.FeaturePlugins.BuySlotFeature
{
	public static class BuySlotFeatureConstants
	{
		public const string FeatureName = "BuySlotFeature";
		public const string DownloadableBundleName = "BuySlotFeature";
			
		public static class ClientProperties
		{
			public const string EnabledPerSlot = "features.buyFeature.enabledPerSlot";
		}

		public const string TooltipShownProperty = "buy_slot_feature.tooltip_shown";

	}
}
