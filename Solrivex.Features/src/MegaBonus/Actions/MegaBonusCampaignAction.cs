/*
 * Same wheel display as the base action, registered as "daily_bonus" and gated by the client
 * property "dailyBonus.displayInCampaign", which defaults to Never. Never skips the action,
 * OnlyFree shows the wheels only while free attempts remain, and any other value shows them
 * whenever the base rules allow.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonus.Actions
{
	[FlowAction("daily_bonus")]
	public class MegaBonusCampaignAction : MegaBonusAction
	{
		public MegaBonusCampaignAction(
			FlowContext flowContext,
			FlowActionDescription flowActionDescription,
			IBonusHolder bonusHolder,
			IBonusService bonusService,
			IAnalyticsService analytics,
			IClientProperties clientProperties,
			IPaymentPageService paymentPageService) : base(flowContext, flowActionDescription, bonusHolder, bonusService, analytics, paymentPageService, clientProperties)
		{
		}

		protected override bool ShouldExecuteConsideringMegaBonusInfo(DailyBonusWheelInfoDTO megaBonusInfo)
		{
			// The property is read on each call, so a changed value takes effect on the next run.
			DisplayInCampaignValue valueOrDefault = _clientProperties.Get("dailyBonus.displayInCampaign", DisplayInCampaignValue.Never);
			if (valueOrDefault == DisplayInCampaignValue.OnlyFree)
			{
				// A null attempt count counts as zero, so the wheels are not shown.
				return megaBonusInfo.Attempts.GetValueOrDefault() > 0;
			}
			return true;
		}

		protected override bool ShouldExecute()
		{
			DisplayInCampaignValue valueOrDefault = _clientProperties.Get("dailyBonus.displayInCampaign", DisplayInCampaignValue.Never);
			if (valueOrDefault == DisplayInCampaignValue.Never)
			{
				return false;
			}
			return true;
		}
	}
}
