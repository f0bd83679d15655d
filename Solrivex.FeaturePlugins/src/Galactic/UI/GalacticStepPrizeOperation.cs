/*
 * Shows the coin reward of one adventure step as a modal popup. The operation carries the server's
 * step result and swallows the back key. Its controller credits the coins to the user balance as
 * soon as it initializes. Either button plays a coin animation from the OK button and then
 * completes the operation. If the feature ends while the popup is open, the controller completes
 * it at once.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	/// <summary>
	/// Step prize popup. It works like the station prize popup but has no sharing and no
	/// celebrate-with-friends step.
	/// </summary>
	public class GalacticStepPrizeOperation : PopupOperation<GalacticStepPrizeController, GalacticStepPrizeView, VoidType>
	{
		/// <summary>
		/// Set once by the constructor; OnInitialize and CloseClicked both read its Rewards, so
		/// both pick the same first "coins" entry.
		/// </summary>
		public GalacticAdventureStepResultDTO StepResult { get; private set; }

		public GalacticStepPrizeOperation(
			GalacticAdventureStepResultDTO stepResult,
			IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
			StepResult = stepResult;
		}

		/// <summary>
		/// Returning true marks the back key as handled without completing, so the popup stays open
		/// until a button or EndFeature completes it.
		/// </summary>
		public override bool HandleBackKey()
		{
			//nonclosable
			return true;
		}
	}

	public class GalacticStepPrizeController : OperationControllerBase<GalacticStepPrizeOperation, GalacticStepPrizeView>
	{
		private readonly IGalacticClientEvents _featureClientEvents;
		private readonly IGalacticManager _featureManager;
		private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
		private readonly IUserInfoHolder _userInfoHolder;

		public GalacticStepPrizeController(GalacticStepPrizeView view, GalacticStepPrizeOperation operation,
			IGalacticClientEvents featureClientEvents, IGalacticManager featureManager,
			DynamicBalancePanelHelper dynamicBalancePanelHelper, IUserInfoHolder userInfoHolder) : base(view, operation)
		{
			_featureClientEvents = featureClientEvents;
			_featureManager = featureManager;
			_dynamicBalancePanelHelper = dynamicBalancePanelHelper;
			_userInfoHolder = userInfoHolder;

			// Sent from the constructor, before OnInitialize runs; it pairs with the Closed event
			// sent in OnStop.
			_featureClientEvents.PopupEvent(GalacticPopupName.StepPrize, GalacticPopupEventValue.Displayed);
		}

		protected override void OnInitialize()
		{
			SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
			SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);

			SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

			View.Modes_show();

			// Only the first reward in "coins" currency counts. If there is none, the win text is
			// not set and the balance is unchanged. A null RewardValue counts as 0, so the text
			// shows a formatted zero and the balance stays the same.
			var coinsReward = Operation.StepResult.Rewards.FirstOrDefault(p => p.RewardCurrency == "coins");
			if (coinsReward != null)
			{
				var rewardBalance = coinsReward.RewardValue ?? 0;

				View.WinText.Text = NumberFormatter.Format(rewardBalance);

				// The balance is credited when the popup opens; CloseClicked only plays the coin
				// animation.
				_userInfoHolder.User.Balance = _userInfoHolder.User.Balance + rewardBalance;
			}
		}

		/// <summary>
		/// Completes without the coin animation; the balance was already credited in OnInitialize,
		/// so no coins are lost.
		/// </summary>
		private void EndFeature()
		{
			Operation.Complete(VoidType.Value);
		}

		private async Task CloseClicked()
		{
			// Ignores clicks that arrive before the controller has started or after it has
			// stopped.
			if (!IsInitialized || !IsStarted)
				return;

			// Blocks further clicks so a second tap cannot repeat the animation or complete twice.
			View.BlockEvents = true;
			
			_featureClientEvents.PopupEvent(GalacticPopupName.StepPrize, GalacticPopupEventValue.Click);
            
			var coinsReward = Operation.StepResult.Rewards.FirstOrDefault(p => p.RewardCurrency == "coins");
			if (coinsReward != null)
			{
				var coinsValue = coinsReward.RewardValue ?? 0;
				// Awaited so that the popup completes only after the coin animation has finished.
				await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(),
					coinsValue, null, CoinType.Spiral);
			}

			Operation.Complete(VoidType.Value);
		}

		protected override void OnStop()
		{
			_featureClientEvents.PopupEvent(GalacticPopupName.StepPrize, GalacticPopupEventValue.Closed);
			base.OnStop();
		}
	}
}
