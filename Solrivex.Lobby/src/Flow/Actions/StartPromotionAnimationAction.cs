/*
 * Flow action that copies four feature-promotion flags from client properties into the promotions
 * control. It also copies the experience-booster flag into the top panel control, and it touches
 * each control only when the environment provides it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.UI;

namespace Solrivex.Lobby.Flow.Actions
{
	[FlowAction("StartPromotionAnimation")]
	public class StartPromotionAnimationAction : IFlowAction
	{
		private readonly IClientProperties _clientProperties;

		public StartPromotionAnimationAction(IClientProperties clientProperties)
		{
			_clientProperties = clientProperties;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			// Each control is optional, and checking Provides first lets the action skip a missing
			// one without failing.
			if (environment.Provides<IFeaturePromotionsControl>())
			{
				environment.Provide<IFeaturePromotionsControl>()
					.SetChallengesPromotion(_clientProperties.Get("featurePromotions.challenges", false));
				environment.Provide<IFeaturePromotionsControl>()
					.SetGiftsPromotion(_clientProperties.Get("featurePromotions.gifts", false));
				environment.Provide<IFeaturePromotionsControl>()
					.SetContestsPromotion(_clientProperties.Get("featurePromotions.contests", false));
				environment.Provide<IFeaturePromotionsControl>()
					.SetExperienceBoosterPromotion(_clientProperties.Get("featurePromotions.experienceBooster", false));
			}

			// The experience-booster property is read again here, so the top panel gets the same
			// value as the main promotions control.
			if (environment.Provides<ITopPanelFeaturePromotionsControl>())
				environment.Provide<ITopPanelFeaturePromotionsControl>().SetExperienceBoosterPromotion(
					_clientProperties.Get("featurePromotions.experienceBooster", false));

			return Task.FromResult(VoidType.Value);
		}
	}
}
