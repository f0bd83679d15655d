/*
 * Drives the per-round reward popup. On initialization it reports the display, wires OK and Close
 * to one collect handler, adds the reward to the user's balance, attaches the yeti animation for
 * the round and arms an auto-close deadline. Collecting plays the balance animation from the OK
 * button, reports the click and completes the operation, while a feature end completes it
 * directly. A per-frame update checks the deadline, and the BlockEvents flag shared by the collect
 * paths lets only the first call through. Stopping removes the update hook before the base stop,
 * reports the close and waits for the hide state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Icedice.Dto;
using Solrivex.FeaturePlugins.Dice.Services;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.BaseViews;

namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    /// <summary>
    /// Controller for the per-round reward popup: credits BalanceDelta on display, shows the
    /// round's yeti animation, and closes on OK, Close, feature end or timeout.
    /// </summary>
    public class DiceRoundRewardController : OperationControllerBase<DiceRoundRewardOperation, DiceRoundRewardView>
    {
        private const string Modes = "Modes";
        private const string YetiShow = "yeti_show";

        private readonly IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Rounds 1 to 4 only; any other round index shows no yeti.
        /// </summary>
        private readonly Dictionary<int, Type> _yetiViewTypeDictionary = new Dictionary<int, Type>
        {
            { 1, typeof(DiceYetiyetiCompletedAnimation_1ViewBase) },
            { 2, typeof(DiceYetiyetiCompletedAnimation_2ViewBase) },
            { 3, typeof(DiceYetiyetiCompletedAnimation_3ViewBase) },
            { 4, typeof(DiceYetiyetiCompletedAnimation_4ViewBase) },
        };
        private readonly IViewFactory _viewFactory;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceRoundRewardController>();

        /// <summary>
        /// Wall-clock deadline: initialization at time t with a 5000 ms duration expires once
        /// DateTime.Now passes t plus 5 s.
        /// </summary>
        private DateTime _operationIsExpiredDateTime;

        public DiceRoundRewardController(DiceRoundRewardView view,
            DiceRoundRewardOperation operation,
            IDiceManager featureManager,
            IDiceClientEvents featureClientEvents,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder,
            IViewFactory viewFactory
        ) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _viewFactory = viewFactory;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(DicePopupName.RoundReward, DicePopupEventValue.Displayed);

            // Both buttons share one handler, so whichever is pressed first blocks the other
            // through BlockEvents.
            SetupEventHandler(a => View.closeBtnClicked += a, a => View.closeBtnClicked -= a, OnCollectButtonClicked);
            SetupEventHandler(a => View.okBtnClicked += a, a => View.okBtnClicked -= a, OnCollectButtonClicked);
            // Feature end completes the popup without the balance animation or the click event.
            SetupActionEventHandler(a => _featureManager.EndFeature += a, a => _featureManager.EndFeature -= a, EndFeature);

            View.Modes_popup_show();

            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            // Credited on display; Collect only animates it.
            _userInfoHolder.User.Balance += rewardCoins;
            // Shows the same BalanceDelta that was credited, formatted by NumberFormatter.
            View.PrizeTxt.Text = NumberFormatter.Format(rewardCoins);

            CreateYeti();
            // The deadline is set just after the subscription and before any update tick reads it.
            View.Updated += OnUpdated;

            _operationIsExpiredDateTime = DateTime.Now.AddMilliseconds(_featureManager.DurationAppearingPopupBeforeAutoCloseMilliseconds);
        }

        protected override async Task OnStopAsync()
        {
            // Removed before the base stop so an expired deadline cannot keep starting collect
            // calls during teardown.
            View.Updated -= OnUpdated;

            await base.OnStopAsync().ConfigureAwait(false);

            // Closed is reported after the base stop and before the hide state is awaited.
            _featureClientEvents.PopupEvent(DicePopupName.RoundReward, DicePopupEventValue.Closed);
            
            await View.Modes.SendEventAndWait(View.PopupHideState, true).ConfigureAwait(false);
        }

        private void OnUpdated()
        {
            var now = DateTime.Now;
            // The comparison is strict, and after expiry it stays true, so collect is started on
            // every frame until the handler is removed.
            if (_operationIsExpiredDateTime < now)
            {
                // The update handler is synchronous, so the task is handed to TaskEx with the
                // class logger instead of being awaited.
                TaskEx.FireAndForget(OnCollectButtonClicked(), Log);
            }
        }

        private void CreateYeti()
        {
            // A round index outside 1 to 4, such as 0 or 5, leaves the holder empty and the popup
            // still works.
            if (!_yetiViewTypeDictionary.ContainsKey(Operation.CurrentRoundIndex)) return;
            var type = _yetiViewTypeDictionary[Operation.CurrentRoundIndex];
            // Built from the mapped runtime type, e.g. round 3 creates
            // DiceYetiyetiCompletedAnimation_3ViewBase.
            var yetiView = _viewFactory.CreateView(type);
            // Adding to the holder goes through View.Marshal, while the show state below is sent
            // right away.
            View.Marshal(() => View.YetiHolder.AddChild(yetiView));

            // Each yeti scene is expected to have a "Modes" node with a "yeti_show" state.
            var modesNode = yetiView.FindById(Modes);
            modesNode.SendEventIfNeeded(YetiShow);
        }

        public async Task OnCollectButtonClicked()
        {
            // Ignores calls before the controller is initialized and started, e.g. a back key
            // press during setup.
            if (!IsInitialized || !IsStarted) return;
            // Blocks repeat calls from buttons, the back key and the per-frame auto-close after
            // the first one.
            if (View.Modes.BlockEvents) return;
            // Never reset here, because the operation is completed at the end of this method.
            View.Modes.BlockEvents = true;

            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            var startPosition = View.OkBtn.GetNodeCenter();
            // Awaited so the click is reported and the operation completed only after the balance
            // panel task ends.
            await _dynamicBalancePanelHelper.Show(View.Parent, startPosition, rewardCoins);
            _featureClientEvents.PopupEvent(DicePopupName.RoundReward, DicePopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Completes without the started check or BlockEvents guard that collect uses.
        /// </summary>
        private void EndFeature() => Operation.Complete(VoidType.Value);
    }
}
