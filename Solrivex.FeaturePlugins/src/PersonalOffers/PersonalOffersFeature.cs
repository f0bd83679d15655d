/*
 * Registers the personal offers feature, using PersonalOfferPlugin both as its own lobby scroll
 * plugin and as a child plugin of the multi-feature banner.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.PersonalOffers;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using System;

namespace Solrivex.FeaturePlugins.PersonalOffers
{
	public class PersonalOffersFeature : FeatureBase
	{
		public override string Name => "PersonalOffersFeature";


        public override Type ScrollPluginType => typeof(PersonalOfferPlugin);

        public override System.Type MultiFeatureBannerChildPluginType => typeof(PersonalOfferPlugin);
    }
}
