/*
 * Runs the dice jackpot popup. On initialization it credits the step reward to the local user
 * balance, writes each jackpot value into its item nodes, and shows the wheel. Spin reads the
 * jackpot type from the step's reward options and looks up its index in Operation.Jackpots. It
 * then turns the wheel to that sector and waits for the view listener to signal before switching
 * to the popup state for that jackpot tier and starting an auto-close deadline. Each frame,
 * OnUpdated checks that deadline and triggers collect once it has passed. Collect animates the
 * balance from the collect button and completes the operation, and View.Modes.BlockEvents makes
 * both handlers return early while it is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    public class DiceJackpotPopupController : OperationControllerBase<DiceJackpotPopupOperation, DiceJackpotPopupView>
    {
        /// <summary>
        /// Key read from the step's RewardOptions; its value is matched against the Key of each
        /// entry in Operation.Jackpots to find the sector to land on.
        /// </summary>
        private const string JackpotType = "jackpotType";
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceJackpotPopupController>();
        private readonly IDiceClientEvents _clientEvents;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IDiceManager _featureManager;

        private NodeListenerWrapper _listener;
        /// <summary>
        /// Completed by the view listener's event; SpinButtonClicked awaits it so the tier state is
        /// shown only after the listener reports.
        /// </summary>
        private TaskCompletionSource<bool> _taskCompletion;

        /// <summary>
        /// Maps the index found by FindIndex in SpinButtonClicked to a tier state, so
        /// Operation.Jackpots is read in mini, minor, major, grand order.
        /// </summary>
        private Dictionary<int, string> _typesDictionary;

        /// <summary>
        /// Auto-collect deadline; it is set at the end of a spin and compared against the clock on
        /// every frame by OnUpdated.
        /// </summary>
        private DateTime _operationIsExpiredDateTime;

        public DiceJackpotPopupController(DiceJackpotPopupView view,
            DiceJackpotPopupOperation operation,
            IDiceClientEvents clientEvents,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder,
            IDiceManager featureManager
            ) : base(view, operation)
        {
            _clientEvents = clientEvents;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _clientEvents.PopupEvent(DicePopupName.Jackpot, DicePopupEventValue.Displayed);
            SetupEventHandler(a => View.spinBtnClicked += a, a => View.spinBtnClicked -= a, SpinButtonClicked);
            SetupEventHandler(a => View.collectBtnClicked += a, a => View.collectBtnClicked -= a, CollectButtonClicked);
            View.Modes_modes_wheel_show();
            // Created before the listener subscription on the next lines, because OnListenerEvent
            // completes this source.
            _taskCompletion = new TaskCompletionSource<bool>();
            var notifyItem = View.Listener;
            _listener = new NodeListenerWrapper(notifyItem);
            _listener.EventProcessed += OnListenerEvent;
            SetupJackpots();
            // The prize is added to the balance when the popup opens; CollectButtonClicked
            // animates the same amount but does not add it again. A missing RewardValue gives 0.
            var prize = Operation.DiceResult.Step.RewardValue.GetValueOrDefault();
            _userInfoHolder.User.Balance += prize;
            View.PopupPrizeText.Text = NumberFormatter.Format(prize);
            // For example, if the reward option matches the third jackpot, FindIndex returns 2 and
            // the popup switches to JpMajorState.
            _typesDictionary = new Dictionary<int, string>
            {
                {0, View.JpMiniState},
                {1, View.JpMinorState},
                {2, View.JpMajorState},
                {3, View.JpGrandState},
            };
        }

        protected override async Task OnStopAsync()
        {
            // Removed first so a frame tick during the stop cannot start another auto-collect.
            View.Updated -= OnUpdated;

            await base.OnStopAsync();
            _listener.EventProcessed -= OnListenerEvent;

            // Plays the hide state and waits for it to finish before the stop completes.
            await View.Modes.SendEventAndWait(View.ModesPopupHideState, true).ConfigureAwait(false);
        }

        private void SetupJackpots()
        {
            foreach (var jackpot in Operation.Jackpots)
            {
                // The position in the list picks the node id, so the second jackpot fills every
                // node whose id is ItemFormat formatted with 1.
                var jackpotIndex = Operation.Jackpots.IndexOf(jackpot);

                var itemId = string.Format(View.ItemFormat, jackpotIndex);
                var itemNodes = View.FindAllById<Node>(itemId);

                // A jackpot without a value is shown as 0.
                var jackpotValue = jackpot.Value.GetValueOrDefault();
                SetupJackpot(itemNodes, jackpotValue);
            }
        }

        private void SetupJackpot(List<Node> itemNodes, double jackpotValue)
        {
            foreach (var itemNode in itemNodes)
            {
                // Every node that matches the id is expected to contain a bitmap text node named
                // PrizeTxtName.
                var textNode = itemNode.FindById<BitmapTextNode>(View.PrizeTxtName);

                textNode.Text = NumberFormatter.FormatCoinsShort2(jackpotValue);
            }
        }

        /// <summary>
        /// Any event name completes the spin wait; the name itself is not inspected.
        /// </summary>
        private void OnListenerEvent(string eventName) => _taskCompletion.SetResult(true);

        private async Task CollectButtonClicked()
        {
            // Clicks before initialization or start are ignored, as are clicks while another
            // handler holds BlockEvents.
            if(!IsInitialized || !IsStarted) return;
            if (View.Modes.BlockEvents) return;
            // Set and never cleared here, so later calls, including repeated auto-collect ticks,
            // return at the check above.
            View.Modes.BlockEvents = true;

            var rewardCoins = Operation.DiceResult.Step.RewardValue.GetValueOrDefault();
            var startPosition = View.CollectBtn.GetNodeCenter();
            await _dynamicBalancePanelHelper.Show(View.Parent, startPosition, rewardCoins);

            // Completion waits until the balance animation has finished.
            Operation.Complete(VoidType.Value);
        }

        public async Task SpinButtonClicked()
        {
            if (!IsInitialized || !IsStarted) return;
            if (View.Modes.BlockEvents) return;
            try
            {
                View.Modes.BlockEvents = true;
                _clientEvents.PopupEvent(DicePopupName.Jackpot, DicePopupEventValue.Spin);
                var rewardOptions = Operation.DiceResult.Step.RewardOptions;
                // True means the key was missing and the operation is already completed, so the
                // spin stops here; the finally block still clears BlockEvents.
                if (ValidateRewardOptions(rewardOptions)) return;
                var jackpotValue = rewardOptions[JackpotType];
                // The index chooses both the wheel sector state and the tier state in
                // _typesDictionary.
                var index = Operation.Jackpots.FindIndex(p => p.Key == jackpotValue);
                var wheelSectorStateName = string.Format(View.WheelControllerSectorFormat, index);
                View.WheelController.SendEventIfNeeded(wheelSectorStateName);
                View.spinBtn_dis_Sync(true);
                // Waits for the listener event before revealing the tier.
                await _taskCompletion.Task.ConfigureAwait(false);
                View.JPtypeStates.SendEventIfNeeded(_typesDictionary[index]);
                View.Modes_modes_wheel_to_popup();

                // From here on, OnUpdated runs every frame and polls the deadline set below.
                View.Updated += OnUpdated;

                // For example, with a duration of 5000 ms, collect starts on the first frame that
                // falls more than 5 s after this line.
                _operationIsExpiredDateTime = DateTime.Now.AddMilliseconds(_featureManager.DurationAppearingPopupBeforeAutoCloseMilliseconds);
            }
            finally
            {
                // Cleared on every exit path so collect can run once the spin is done.
                View.Modes.BlockEvents = false;
            }
        }

        private void OnUpdated()
        {
            // Once the deadline passes this fires every frame, but only the first call passes the
            // BlockEvents guard, because collect sets it before its first await.
            var now = DateTime.Now;
            if (_operationIsExpiredDateTime < now)
            {
                TaskEx.FireAndForget(CollectButtonClicked(), Log);
            }
        }

        /// <summary>
        /// Returns true when the jackpotType key is missing, after logging and completing the
        /// operation; returns false when the key is present.
        /// </summary>
        private bool ValidateRewardOptions(Dictionary<string, string> rewardOptions)
        {
            if (!rewardOptions.ContainsKey(JackpotType))
            {
                Log.Error("Key with jackpotType was not found in dictionary");
                Operation.Complete(VoidType.Value);
                return true;
            }

            return false;
        }
    }
}
