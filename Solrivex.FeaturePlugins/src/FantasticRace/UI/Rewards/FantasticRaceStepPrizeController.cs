/*
 * Runs the step-prize popup as an operation. The constructor reports the popup as displayed.
 * Initialization wires up the OK button, the close button and the feature end, plays the show
 * animation, displays the coin reward and credits it to the user's balance. Closing plays the
 * balance panel animation from the OK button and then completes the operation, while the feature
 * ending completes it at once. OnStop reports the popup as closed before the base cleanup runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Features.TopPanel;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI.Rewards
{
    public class FantasticRaceStepPrizeController : OperationControllerBase<FantasticRaceStepPrizeOperation, FantasticRaceStepPrizeView>
    {
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IFantasticRaceManager _featureManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IUserInfoHolder _userInfoHolder;

        public FantasticRaceStepPrizeController(FantasticRaceStepPrizeView view, 
            FantasticRaceStepPrizeOperation operation,
            IFantasticRaceClientEvents featureClientEvents,
            IFantasticRaceManager featureManager,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            // This fires at construction, so the displayed event comes before OnInitialize.
            _featureClientEvents.PopupEvent(FantasticRacePopupName.StepPrize, FantasticRacePopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            // Both buttons share the same close handler.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

            View.modes_show();

            // Only the first reward whose currency matches the coins description is used. If none
            // matches, the prize text and the balance are left unchanged.
            var rewardCoins = Operation.StepResult.Rewards.FirstOrDefault(p => p.RewardCurrency == FantasticRaceRewardType.Coins.GetDescription());
            if (rewardCoins != null)
            {
                // A missing value counts as zero.
                var rewardValue = rewardCoins.RewardValue.GetValueOrDefault();
                View.PrizeTxt.Text = NumberFormatter.Format(rewardValue, 2);
                // The balance is credited here, at initialization, and not on close. CloseClicked
                // only plays the visual panel for the same amount.
                _userInfoHolder.User.Balance += rewardValue;
            }
        }

        private void EndFeature()
        {
            // This completes without the balance animation, but the coins were already credited
            // during initialization.
            Operation.Complete(VoidType.Value);
        }
        
        private async Task CloseClicked()
        {
            // Clicks are ignored until the controller is both initialized and started.
            if (!IsInitialized || !IsStarted)
                return;

            // This is set before the await below, so the view's events are blocked while the
            // balance animation plays.
            View.BlockEvents = true;
            _featureClientEvents.PopupEvent(FantasticRacePopupName.StepPrize, FantasticRacePopupEventValue.Click);

            var rewardCoins = Operation.StepResult.Rewards.FirstOrDefault(p => p.RewardCurrency == FantasticRaceRewardType.Coins.GetDescription());
            if (rewardCoins != null)
            {
                var rewardValue = rewardCoins.RewardValue.GetValueOrDefault();

                // The animation starts from the OK button's center even when close was pressed.
                // Completion waits until it ends.
                await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), rewardValue);
            }

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(FantasticRacePopupName.StepPrize, FantasticRacePopupEventValue.Closed);
            base.OnStop();
        }
    }
}
