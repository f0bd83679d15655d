/*
 * Controller for the coin reward popup. It starts the reward animation when started. On collect,
 * it resumes the balance update from the collect button, waits 800 ms and completes. When it
 * stops, it resumes the balance update with true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.NotEnoughBalance.UI
{
	public class RewardAddVideoController : OperationControllerBase<RewardAddVideoOperation, RewardAddVideoView>
	{
		private readonly IBalanceUpdater _balanceUpdater;
		private RewardAdsViewedResponse _reward;

		public RewardAddVideoController(RewardAddVideoView view, RewardAddVideoOperation operation,
		  IBalanceUpdater balanceUpdater)
		  : base(view, operation)
		{
			_balanceUpdater = balanceUpdater;
		}

		public void SetReward(RewardAdsViewedResponse reward)
		{
			_reward = reward;
		}

		protected override void OnStart()
		{
			base.OnStart();
			// _reward must be set before start; RewardAddVideoOperation sets it as soon as the
			// controller is created.
			View.ShowReward(_reward);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			SetupEventHandler(
			  act => View.CollectBtnClicked += act,
			  act => View.CollectBtnClicked -= act,
			  CollectClicked);
		}

		private async System.Threading.Tasks.Task CollectClicked()
		{
			// Passes the collect button position to the balance updater along with the coin
			// resume.
			_balanceUpdater.ResumeUpdateWithCoin(View.CollectPosition);
			// Waits 800 ms before completing, and completes only after the wait.
			await Pulse.GameTimer.Wait(800).ConfigureAwait(false);
			Operation.Complete(VoidType.Value);
		}

		protected override void OnStop()
		{
			base.OnStop();
			// Runs whichever way the popup ends, so the balance update is resumed even when the
			// back key closes it without a collect.
			_balanceUpdater.ResumeUpdate(true);
		}
	}
}
