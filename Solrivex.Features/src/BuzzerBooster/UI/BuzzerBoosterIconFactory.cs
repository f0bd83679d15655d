/*
 * Creates the buzzer booster tile icon for the lobby scroll. Page filtering belongs to
 * PageRestrictedIconFactory, keyed by the "features.buzzerBooster.iconPages" property. No icon is
 * created when there is neither campaign info nor active booster info. Otherwise the icon gets
 * both values, and either one may be null.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Slotsfeatures.Dto;

namespace Solrivex.Features.BuzzerBooster.UI
{
	public class BuzzerBoosterIconFactory : PageRestrictedIconFactory
	{
		public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

		private readonly IBuzzerBoosterService _buzzerBoosterService;

		public BuzzerBoosterIconFactory(IClientProperties clientProperties, IBuzzerBoosterService buzzerBoosterService)
			: base(clientProperties)
		{
			_buzzerBoosterService = buzzerBoosterService;
		}
		
		protected override TileIconBase InnerCreateIcon(TilePage page)
		{
			var campaignInfo = _buzzerBoosterService.CampaignInfo;
			var boosterInfo = _buzzerBoosterService.ActiveBoosterInfo?.Value;

			// Returning null means no buzzer booster icon is built for this page.
			if (campaignInfo == null && boosterInfo == null)
				return null;

			return new TileIconBuzzerBooster(campaignInfo, boosterInfo);
		}

		protected override string FeatureClientProperty => "features.buzzerBooster.iconPages";
	}
}
