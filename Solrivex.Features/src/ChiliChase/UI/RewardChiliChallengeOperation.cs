/*
 * Popup operation that owns the end-of-challenge reward popup: it passes the reward to the
 * controller once created, and handles the back key itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Features.ChiliChase.UI
{
	public class RewardChiliChallengeOperation : PopupOperation<RewardChiliChallengeController, RewardChiliChallengeView, VoidType>
	{
		private readonly ChiliChaseRoundRewardResponse _reward;
		private readonly IClientProperties _clientProperties;
	    private readonly IChiliChaseClientEvents _chiliChaseClientEvents;

		public RewardChiliChallengeOperation(ChiliChaseRoundRewardResponse reward, IOperationContext context, IControllerFactory controllerFactory,
			IClientProperties clientProperties,
            IChiliChaseClientEvents chiliChaseClientEvents) : base(context, controllerFactory)
		{
			_reward = reward;
			_clientProperties = clientProperties;
		    _chiliChaseClientEvents = chiliChaseClientEvents;
		}

		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.Setup(_reward);
		}

		/// <summary>
		/// Back always returns true, so the key is consumed even when already completed. While
		/// open, it may start sharing when "sharing.shareOnClose" is set or absent, then logs
		/// Closed, completes and starts the gift refresh; neither controller task is awaited, so
		/// completion does not wait for them.
		/// </summary>
		public override bool HandleBackKey()
		{
			if (!IsCompleted)
			{
				if (_clientProperties.Get("sharing.shareOnClose", true))
				{
				    _chiliChaseClientEvents.RewardChallenge(ChiliRewardValue.StartSharing);
					Controller.ShareIfNeeded();
				}

                _chiliChaseClientEvents.RewardChallenge(ChiliRewardValue.Closed);
				Complete(VoidType.Value);
			    Controller.CelebrateWithFriendsIfNeeded();
			}
			return true;
		}
	}
}
