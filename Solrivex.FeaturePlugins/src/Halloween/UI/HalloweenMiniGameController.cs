/*
 * Runs the pick-an-item mini-game popup. Ten buttons named item_0 to item_9 each open one reward,
 * and rewards are handed out in the order of StepResult.Rewards, not by which item was picked.
 * OnInitializeAsync shows the board and adds an end tooltip at the scene root. OnStartAsync blocks
 * the board and shows an intro popup whose close or ok button unblocks it. When the picks reach
 * MiniGame.Rewards.Count, the other items reveal MiniGame.ShowRewards, a reward child operation
 * runs, and this operation completes; OnStop later removes both root-level popups.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Solrivex.Network.Api.Cashinvegas.Dto;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMiniGameController : OperationControllerBase<HalloweenMiniGameOperation, Node>
    {
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HalloweenMiniGameController>();
        private readonly IViewFactory _viewFactory;

        /// <summary>
        /// Created in OnInitializeAsync and attached to the scene root rather than to View, so
        /// OnStop has to remove it explicitly.
        /// </summary>
        private HalloweenHlPopupsFloatingTextMiniGameViewBase _miniGameEndTooltip;
        private Node _introPopup;
        /// <summary>
        /// Maps an item index to the reward it revealed. Its Count is also the position of the next
        /// reward to hand out.
        /// </summary>
        private readonly Dictionary<int, CashInVegasRewardDTO> _passedItems = new Dictionary<int, CashInVegasRewardDTO>();

        public HalloweenMiniGameController(Node view, HalloweenMiniGameOperation operation, IViewFactory viewFactory) : base(view, operation)
        {
            _viewFactory = viewFactory;

            for (int i = 0; i < 10; i++)
            {
                var itemButton = View.FindById<ButtonNode>($"item_{i}");
                // Copies the loop variable so each handler passes its own index rather than the
                // value i has after the loop ends.
                int index = i;
                SetupEventHandler(act => itemButton.Clicked += act, act => itemButton.Clicked -= act, () => ItemClicked(index));
            }
        }

        private async Task ItemClicked(int index)
        {
            Log.Info($"ItemClicked: {index}");

            // Ignores a repeat click on an already opened item, and any click once the allowed
            // number of picks has been made.
            if (_passedItems.ContainsKey(index) || _passedItems.Count == Operation.StepResult.MiniGame.Rewards.Count)
                return;

            var modes = View.FindById("Modes");

            try
            {
                // Blocks board input while this pick plays, so a second item cannot be opened
                // mid-sequence. The finally block releases it on every exit path.
                modes.BlockEvents = true;
                Log.Info($"modes.BlockEvents: {modes.BlockEvents}");

                var rewards = Operation.StepResult.Rewards;
                // For example, after two picks Count is 2, so the third pick gets Rewards[2]
                // whichever item was clicked.
                var openedReward = rewards[_passedItems.Count];
                _passedItems[index] = openedReward;

                // Not awaited, so the ghost plays alongside the pick animation.
                TryToShowGhost(index);

                var itemNode = View.FindById($"item_{index}");
                var coinsNode = itemNode.FindById<BitmapTextNode>("coinsText");

                // Rounds to a whole number before formatting. A null RewardValue is shown as 0.
                double rewardValue = System.Math.Round(openedReward.RewardValue.GetValueOrDefault());
                coinsNode.Text = NumberFormatter.FormatLongCoins1K(rewardValue);

                // Count already includes this pick, so this is true on the last allowed pick.
                bool isGhostReward = _passedItems.Count == Operation.StepResult.MiniGame.Rewards.Count;
                if (isGhostReward)
                {
                    itemNode.SendEventIfNeeded("pick_stop");
                    // On the final pick the order is: stop the pick animation, wait 1 s, show the
                    // end tooltip, reveal the unopened items, wait again, run the reward operation
                    // to its end, then complete with VoidType.Value.
                    await GameTimer.Wait(1000).ConfigureAwait(false);
                    await _miniGameEndTooltip.Modes.SendEventAndWait("show", false).ConfigureAwait(false);
                    await ShowUncompletedItems().ConfigureAwait(false);
                    await GameTimer.Wait(1000).ConfigureAwait(false);
                    await Operation.Context.StartChildOperation<HalloweenMiniGameRewardOperation>(Operation.StepResult).ConfigureAwait(false);
                    Operation.Complete(Solrivex.Common.Util.VoidType.Value);
                    return;
                }

                // On an ordinary pick, the pick animation plays and input stays blocked for 600
                // ms.
                itemNode.SendEventIfNeeded("pick");
                await GameTimer.Wait(600).ConfigureAwait(false);
            }
            finally
            {
                modes.BlockEvents = false;
                Log.Info($"modes.BlockEvents: {modes.BlockEvents}");
            }
        }

        /// <summary>
        /// Runs after the current pick has been recorded, so Count includes it. With 5 rewards,
        /// bigGhostIndex is floor(5/2) = 2, so the ghost shows for 1.5 s on the second pick; with 4
        /// rewards it also shows on the second.
        /// </summary>
        private async void TryToShowGhost(int index)
        {
            var rewards = Operation.StepResult.Rewards;
            int bigGhostIndex = (int) System.Math.Floor((double) rewards.Count / 2);

            if (bigGhostIndex == _passedItems.Count)
            {
                var ghostNode = View.FindById("ghost");
                ghostNode.SendEventIfNeeded("show_ghost");
                await GameTimer.Wait(1500).ConfigureAwait(false);
                ghostNode.SendEventIfNeeded("hide_ghost");
            }
        }

        private async Task ShowUncompletedItems()
        {
            // rewardIndex advances only for unopened items, so ShowRewards entries are used in
            // item order, one per unopened slot. The list must have at least that many entries.
            int rewardIndex = 0;
            for (int i = 0; i < 10; i++)
            {
                if (_passedItems.ContainsKey(i))
                    continue;

                var reward = Operation.StepResult.MiniGame.ShowRewards[rewardIndex++];
                var itemNode = View.FindById($"item_{i}");
                var coinsNode = itemNode.FindById<BitmapTextNode>("coinsText");

                double rewardValue = System.Math.Round(reward.RewardValue.GetValueOrDefault());
                coinsNode.Text = NumberFormatter.FormatLongCoins1K(rewardValue);
                // Queued with MarshalAsync and not awaited, so every unopened item starts its dis
                // event together; the 600 ms wait below gives them time to play.
                View.MarshalAsync(() => itemNode.SendEventIfNeeded("dis"));
            }

            await GameTimer.Wait(600).ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();

            // The root is resolved before marshalling, and both popups are removed with Dispose on
            // the view's marshalled context.
            var root = GetRootNode(View);
            View.Marshal(() =>
            {
                root?.RemoveChild(_miniGameEndTooltip, ComponentRemoveMode.Dispose);
                root?.RemoveChild(_introPopup, ComponentRemoveMode.Dispose);
            });
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            var modes = View.FindById("Modes");
            modes.SendEventIfNeeded("show");

            _miniGameEndTooltip = CreateMiniGameEndTooltip();
        }

        private HalloweenHlPopupsFloatingTextMiniGameViewBase CreateMiniGameEndTooltip()
        {
            var endTooltip = _viewFactory.CreateView<HalloweenHlPopupsFloatingTextMiniGameViewBase>();
            endTooltip.Initialize();
            // The maximum draw order keeps the tooltip above the board and everything else at the
            // root.
            endTooltip.DrawOrder = int.MaxValue;
            var root = GetRootNode(View);
            View.Marshal(() => {
                root?.AddChild(endTooltip);
            });
            return endTooltip;
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();

            var modes = View.FindById("Modes");
            // The board stays blocked until IntroPopupClicked releases it.
            modes.BlockEvents = true;

            var miniGame = Operation.StepResult.MiniGame;
            _introPopup = CreateIntroPopup(miniGame.Type);

            var modesNode = _introPopup.FindById<Node>("Modes");
            modesNode.SendEvent("show");
        }

        /// <summary>
        /// Only the "minigame" and "challenge" types have an intro popup. Any other value throws
        /// ArgumentException before anything is created or added to the root.
        /// </summary>
        private Node CreateIntroPopup(string miniGameType)
        {
            Node popup = null;
            switch (miniGameType)
            {
                case "minigame":
                    popup = _viewFactory.CreateView<HalloweenHlPopupsPopupIntroMiniGameViewBase>();
                    break;
                case "challenge":
                    popup = _viewFactory.CreateView<HalloweenHlPopupsPopupIntroArrivedMiniGameViewBase>();
                    break;
                default:
                    throw new System.ArgumentException($"miniGameType = {miniGameType} is not supported");
            }
            popup.Initialize();
            popup.DrawOrder = int.MaxValue;
            var root = GetRootNode(View);
            View.Marshal(() => {
                root?.AddChild(popup);
            });

            var closeButton = popup.FindById<ButtonNode>("closeBtn");
            var okButton = popup.FindById<ButtonNode>("okBtn");
            // Both buttons run the same handler.
            SetupEventHandler(act => closeButton.Clicked += act, act => closeButton.Clicked -= act, IntroPopupClicked);
            SetupEventHandler(act => okButton.Clicked += act, act => okButton.Clicked -= act, IntroPopupClicked);

            return popup;
        }

        /// <summary>
        /// Blocks the intro popup so a second click does nothing more, plays its close event, and
        /// unblocks the board that OnStartAsync blocked.
        /// </summary>
        private async Task IntroPopupClicked()
        {
            _introPopup.BlockEvents = true;
            var modesNode = _introPopup.FindById<Node>("Modes");
            modesNode.SendEvent("close");

            var modes = View.FindById("Modes");
            modes.BlockEvents = false;
        }

        /// <summary>
        /// Follows Parent links recursively and returns the node itself when it has no parent.
        /// </summary>
        private BaseNode GetRootNode(BaseNode node)
        {
            return node.Parent == null ? node : GetRootNode(node.Parent);
        }
    }
}
