/*
 * Pairs a banner type string with an open-action flow description string.
 */
namespace Solrivex.Features.FeatureSystem
{
	public class FeatureBannerConfiguration
    {
        public string BannerType { get; set; }
		public string OpenActionFlowDescription { get; set; }
	}
}
