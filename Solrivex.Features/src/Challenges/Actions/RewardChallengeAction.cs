/*
 * Flow action that claims a finished challenge's reward and shows the win popup. It exits early
 * unless the challenge manager is enabled, its config is valid, no task is still active and the
 * reward is not yet claimed. When the claim returns a positive balance change, it opens
 * ChallengeWinOperation with the loaded popup view and the response, then fires the challenge
 * trigger. A missing or non-positive reward, or any exception, is tracked as a failed congrats
 * popup, and exceptions are also logged.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Challenge.Dto;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Solrivex.Features.Challenges.Actions
{
	[FlowAction("challenges.rewardPopup")]
	public class RewardChallengeAction : IFlowAction
	{
		private readonly IChallengeManager _challengeManager;

		private readonly ChallengeResourceLoader _challengeResourceLoader;

		private readonly IChallengeClientEvents _challengeClientEvents;

		private readonly ITriggerHandler _triggerHandler;

		private readonly IAnalyticsService _analyticsService;

		public RewardChallengeAction(IChallengeManager challengeManager, ChallengeResourceLoader challengeResourceLoader, IChallengeClientEvents challengeClientEvents, ITriggerHandler triggerHandler, IAnalyticsService analyticsService)
		{
			this._challengeManager = challengeManager;
			this._challengeResourceLoader = challengeResourceLoader;
			this._challengeClientEvents = challengeClientEvents;
			this._triggerHandler = triggerHandler;
			this._analyticsService = analyticsService;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			Challenge config = this._challengeManager.Config;
			if (!this._challengeManager.Enabled || !this._challengeManager.IsConfigValid || ConfigExtensions.GetActiveTask(config.Info) != null || config.Info.Rewarded)
			{
				return;
			}
			try
			{
				ChallengeRewardResponse response = await this._challengeManager.RewardChallenge().ConfigureAwait(false);
				// Each link of the response chain is null-checked. A null BalanceDelta reads as 0,
				// so it falls to the failure branch, as does a delta of exactly 0.0.
				if (response != null && response.ChallengeReward != null && response.ChallengeReward.UpdatedUser != null && response.ChallengeReward.UpdatedUser.BalanceDelta.GetValueOrDefault() > 0.0)
				{
					// The popup operation is awaited before the trigger is invoked, so the trigger
					// runs only after the popup's operation finishes.
					await environment.Context.StartChildOperation<ChallengeWinOperation>(new object[]
					{
						this._challengeResourceLoader.LoadChallengeWinPopupView(this._challengeManager.Config),
						response
					}).ConfigureAwait(false);
					await ChallengePopupController.InvokeChallengeTrigger(this._triggerHandler, response, environment).ConfigureAwait(false);
				}
				else
				{
					this._challengeClientEvents.TrackCongratsPopup(CongratsEvent.Failed);
				}
			}
			catch (Exception ex)
			{
				this._analyticsService.LogException(ex);
				this._challengeClientEvents.TrackCongratsPopup(CongratsEvent.Failed);
			}
		}
	}
}
