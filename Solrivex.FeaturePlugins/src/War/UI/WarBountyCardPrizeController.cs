/*
 * Drives the War bounty prize popup. OnInitialize writes the reward amount into the prize text.
 * The OK button credits the reward to the local user balance, awaits the balance panel shown from
 * the button, and then completes the operation. Popup events are reported at three points:
 * Displayed on construction, Click on OK, and Closed on stop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.Machines;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarBountyCardPrizeController : OperationControllerBase<WarBountyCardPrizeOperation, WarBountyCardPrizeView>
    {
        private readonly IWarClientEvents _featureClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISharingManager _sharingManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        public WarBountyCardPrizeController(WarBountyCardPrizeView view, WarBountyCardPrizeOperation operation,
            IWarClientEvents featureClientEvents, IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder,
            ISharingManager sharingManager, DynamicBalancePanelHelper dynamicBalancePanelHelper) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _sharingManager = sharingManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;

            // Displayed is sent from the constructor, once per controller instance.
            _featureClientEvents.PopupEvent(WarPopupName.BountyPrize, WarPopupEventValue.Displayed);

            // Both the subscribe and unsubscribe lambdas for okBtnClicked are passed, so the
            // handler can be attached and also removed.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
        }

        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(WarPopupName.BountyPrize, WarPopupEventValue.Click);
            // A null RewardAmount becomes 0. The balance then stays the same and the panel shows
            // 0. A reward of 5000 adds 5000 coins.
            var rewardedCoins = Operation.Reward.RewardAmount.GetValueOrDefault();
            _userInfoHolder.User.Balance += rewardedCoins;
            // The balance is raised before this await, and the operation completes only after the
            // panel call finishes.
            await _dynamicBalancePanelHelper.Show(
                View.Parent,
                View.OkBtn.GetNodeCenter(),
                Operation.Reward.RewardAmount.GetValueOrDefault(),
                125);
            Operation.Complete(VoidType.Value);

        }

        protected override void OnInitialize()
        {
            // The amount is formatted through NumberFormatter with argument 2, and the text is set
            // before base.OnInitialize runs.
            View.GrandPrizeTxt.Text = NumberFormatter.Format(Operation.Reward.RewardAmount.GetValueOrDefault(), 2);
            base.OnInitialize();
        }

        protected override void OnStop()
        {
            // Closed is reported before the base stop logic runs.
            _featureClientEvents.PopupEvent(WarPopupName.BountyPrize, WarPopupEventValue.Closed);
            base.OnStop();
        }

        public async Task ShareIfNeeded()
        {

        }
    }
}
