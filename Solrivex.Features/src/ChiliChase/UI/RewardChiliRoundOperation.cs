/*
 * Popup operation for a single round's reward: it passes the reward to its controller after
 * creation, and closes the popup from the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Features.ChiliChase.UI
{
	public class RewardChiliRoundOperation : PopupOperation<RewardChiliRoundController, RewardChiliRoundView, VoidType>
	{
		private readonly ChiliChaseRoundRewardResponse _reward;
	    private readonly IChiliChaseClientEvents _chiliChaseClientEvents;

		public RewardChiliRoundOperation(ChiliChaseRoundRewardResponse reward, IOperationContext context, IControllerFactory controllerFactory,
            IChiliChaseClientEvents chiliChaseClientEvents) : base(context, controllerFactory)
		{
			_reward = reward;
		    _chiliChaseClientEvents = chiliChaseClientEvents;
		}

		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.Setup(_reward);
		}

		/// <summary>
		/// While open, back completes the operation first and then logs Closed. It returns true in
		/// every case, so the key is always consumed.
		/// </summary>
		public override bool HandleBackKey()
		{
			if (!IsCompleted)
			{
				Complete(VoidType.Value);
			    _chiliChaseClientEvents.RewardRound(ChiliRewardValue.Closed);
			}
			return true;
		}
	}
}
