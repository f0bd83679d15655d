/*
 * Popup operation that passes the rewarded-ads response to its controller and closes on the back
 * key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.NotEnoughBalance.UI
{
	public class RewardAddVideoOperation : PopupOperation<RewardAddVideoController, RewardAddVideoView, VoidType>
	{
		private readonly RewardAdsViewedResponse _reward;

		public RewardAddVideoOperation(RewardAdsViewedResponse reward, IOperationContext context,
		  IControllerFactory controllerFactory)
		  : base(context, controllerFactory)
		{
			_reward = reward;
		}

		protected override void InitControllerAndView(out RewardAddVideoController controller,
		  out RewardAddVideoView view)
		{
			base.InitControllerAndView(out controller, out view);
			controller.SetReward(_reward);
		}

		/// <summary>
		/// Completes on every press with no IsCompleted check and always returns true, so the back
		/// key is consumed.
		/// </summary>
		public override bool HandleBackKey()
		{
			Complete(VoidType.Value);
			return true;
		}
	}
}
