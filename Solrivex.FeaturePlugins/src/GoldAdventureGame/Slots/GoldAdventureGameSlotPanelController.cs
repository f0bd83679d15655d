/*
 * Runs the board game panel in a slot. State updates redraw it without animation, and progress
 * updates animate the bar. UpdateView hides the panel unless IsEnabled holds. Otherwise it sets
 * the timer and the bar share, and enables play only while spins are available. Play runs the
 * board game flow through the flow coordinator and redraws once that flow returns, and the arrow
 * toggles the minimized state.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Slots
{
    /// <summary>
    /// The board game panel in a slot: a progress bar that fills with qualifying spins, and a play
    /// button that opens the board while turns are available. The board's own machine hides it.
    /// </summary>
    public class GoldAdventureGameSlotPanelController : OperationControllerBase<GameOperation, GoldAdventureGameSlotPanel>
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IFlowCoordinator _flowCoordinator;

        public GoldAdventureGameSlotPanelController(GoldAdventureGameSlotPanel view, GameOperation operation,
            IGoldAdventureGameService goldAdventureGameService, IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.playBtnClicked += act, act => View.playBtnClicked -= act, PlayClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            // The two manager events share UpdateView and differ only in whether the bar change
            // animates.
            SetupActionEventHandler(act => _goldAdventureGameService.StateUpdated += act, act => _goldAdventureGameService.StateUpdated -= act, () => UpdateView(false));
            SetupActionEventHandler(act => _goldAdventureGameService.ProgressUpdated += act, act => _goldAdventureGameService.ProgressUpdated -= act, () => UpdateView(true));

            UpdateView(false);
        }

        private bool IsEnabled()
        {
            return _goldAdventureGameService.Enabled && _goldAdventureGameService.State != null
                   && _goldAdventureGameService.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }

        private void UpdateView(bool animate)
        {
            // Hidden is set before anything else is read. Because IsEnabled requires a non-null
            // State, the State read below only happens when State exists.
            View.Hidden = !IsEnabled();
            if (View.Hidden)
                return;

            View.Timer.Text = TimeUtils.FormatFeatureTimer(_goldAdventureGameService.TimeToEnd);
            var progress = _goldAdventureGameService.State.BoardGameProgress;
            // The bar task is discarded, so UpdateView returns without waiting for the animation
            // to finish.
            _ = View.SetProgress(ProgressShare(progress?.Progress, progress?.Goal), animate);

            // A null progress or a null spins count compares false, which disables play.
            if (progress?.SpinsCount > 0)
                View.Enable();
            else
                View.Disable();
        }

        /// <summary>
        /// The filled share of the bar, from 0 to 1; no goal means an empty bar.
        /// </summary>
        internal static double ProgressShare(double? progress, double? goal)
        {
            // The comparison is false for a null, zero, negative or NaN goal, so each of those
            // gives an empty bar.
            if (!(goal > 0))
                return 0;
            // For example, progress 30 of goal 120 gives 0.25, progress 150 gives 1 and a null
            // progress gives 0.
            return System.Math.Max(0, System.Math.Min(1, progress.GetValueOrDefault() / goal.Value));
        }

        private async Task PlayClicked()
        {
            // Clicks on a disabled play button do nothing.
            if (View.IsDisabled)
                return;

            await _flowCoordinator.ExecuteFlow(new FlowDescription("goldAdventureGame.boardGame",
                new FlowActionDescription("goldAdventureGame.boardGame")));
            // The panel is redrawn without animation after the flow completes, so it picks up any
            // state the board changed.
            UpdateView(false);
        }

        private void ArrowClicked()
        {
            // The panel minimizes when expanded and maximizes when minimized.
            if (View.IsMinimized)
                View.Maximize();
            else
                View.Minimize();
        }
    }
}
