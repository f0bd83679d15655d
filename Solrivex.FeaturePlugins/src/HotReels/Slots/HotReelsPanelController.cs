/*
 * Keeps the campaign panel in a game current. It listens to the manager's progress, state and end
 * events, and redraws the three goal bars, the current round and its free spins on each change.
 * The timer is refreshed on every view update. The collect button opens the prize once every goal
 * is reached, and otherwise opens the info. The arrow toggles a minimized layout.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Machines;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HotReels.Slots
{
    /// <summary>
    /// The campaign panel in a game: one bar per goal, the round reached and the free spins it
    /// pays, the timer. When the last goal is hit the collect button opens the prize; the panel
    /// hides when the campaign ends or is off.
    /// </summary>
    public class HotReelsPanelController : OperationControllerBase<GameOperation, HotReelsPanel>
    {
        private readonly IHotReelsManager _hotReelsManager;
        private readonly IHotReelsClientEvents _hotReelsClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        /// <summary>
        /// Tracks the layout the arrow last switched to. It starts maximized.
        /// </summary>
        private bool _minimized;

        public HotReelsPanelController(HotReelsPanel view, GameOperation operation,
            IHotReelsManager hotReelsManager, IHotReelsClientEvents hotReelsClientEvents, IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _hotReelsManager = hotReelsManager;
            _hotReelsClientEvents = hotReelsClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            SetupActionEventHandler<bool>(act => _hotReelsManager.ProgressUpdate += act, act => _hotReelsManager.ProgressUpdate -= act, _ => UpdateView());
            SetupActionEventHandler(act => _hotReelsManager.StateUpdated += act, act => _hotReelsManager.StateUpdated -= act, UpdateView);
            // When the campaign ends, the panel is hidden directly, without a redraw.
            SetupActionEventHandler(act => _hotReelsManager.EndHotReels += act, act => _hotReelsManager.EndHotReels -= act, () => View.Hidden = true);
            // This handler is attached directly, not through SetupActionEventHandler, so OnStop
            // removes it itself.
            View.Updated += OnUpdated;

            UpdateView();
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.Updated -= OnUpdated;
        }

        private void OnUpdated()
        {
            // The timer text is updated only while the panel is visible.
            if (!View.Hidden)
                View.TimerTxt.Text = TimeUtils.FormatTimerHHmm(_hotReelsManager.TimeToEnd);
        }

        private void UpdateView()
        {
            var state = _hotReelsManager.State;
            // Hidden when the campaign is off, has no task list or has run out of time. Nothing
            // else is redrawn then.
            View.Hidden = !_hotReelsManager.Enabled || state?.Tasks == null || _hotReelsManager.TimeToEnd.TotalSeconds <= 0;
            if (View.Hidden)
                return;

            var fills = new[] { View.Fill_0, View.Fill_1, View.Fill_2 };
            var indicators = new[] { View.LevelIndicator_0, View.LevelIndicator_1, View.LevelIndicator_2 };
            // Bars beyond the task count get a null task, which gives an empty bar and an off
            // indicator.
            for (int i = 0; i < fills.Length; i++)
            {
                var task = state.Tasks.ElementAtOrDefault(i);
                fills[i].Numeric.Value = (float)TaskShare(task);
                // With a missing progress or goal, the lifted comparison is false, so the
                // indicator stays off.
                indicators[i].SendEvent(task != null && task.Progress >= task.Goal ? "levelIndicator_on" : "levelIndicator_off");
            }

            // The current goal is the first one not yet reached. Example: goals 10, 20, 30 with
            // progress 12, 5, 0 pick the second. When all are reached, the last goal is used.
            var current = state.Tasks.FirstOrDefault(t => t.Goal > t.Progress) ?? state.Tasks.LastOrDefault();
            View.FsTxt.Text = NumberFormatter.Format(current?.Reward ?? 0, 0);
            View.RoundTxt.Text = NumberFormatter.Format(current?.Goal ?? 0, 0);
            // The timer turns into the collect button only when every goal is reached.
            View.TimerBtnController.SendEvent(AllGoalsReached(state) ? "timer_to_button" : "timer_static");
        }

        /// <summary>
        /// The filled share of a goal's bar, from 0 to 1.
        /// </summary>
        internal static double TaskShare(CRMCampaignTaskStateResponse task)
        {
            // A missing, zero or negative goal gives 0, so the division never divides by zero.
            if (task == null || !(task.Goal > 0))
                return 0;
            // A missing progress counts as 0. Example: progress 15 on a goal of 10 is capped at 1.
            return System.Math.Max(0, System.Math.Min(1, task.Progress.GetValueOrDefault() / task.Goal.Value));
        }

        private static bool AllGoalsReached(Solrivex.Network.Api.CrmCampaign.Dto.CRMCampaignStateResponse state)
        {
            // An empty task list counts as not reached.
            return state?.Tasks != null && state.Tasks.Count > 0 && state.Tasks.All(t => t.Progress >= t.Goal);
        }

        private async Task CollectClicked()
        {
            _hotReelsClientEvents.TrackHotReelsPanelClicked();
            if (AllGoalsReached(_hotReelsManager.State))
                await _flowCoordinator.ExecuteAction(HotReelsConstants.Actions.OpenCollectPrizeAction).ConfigureAwait(false);
            else
                await _flowCoordinator.ExecuteAction(HotReelsConstants.Actions.OpenInfoAction).ConfigureAwait(false);
            // The panel is redrawn after the opened flow returns.
            UpdateView();
        }

        private async Task InfoClicked()
        {
            _hotReelsClientEvents.TrackHotReelsInfoClicked();
            await _flowCoordinator.ExecuteAction(HotReelsConstants.Actions.OpenInfoAction).ConfigureAwait(false);
        }

        private void ArrowClicked()
        {
            // Each tap flips the layout, and the arrow gets a different event for each direction.
            _minimized = !_minimized;
            if (_minimized)
            {
                View.Modes_minimize();
                View.arrowBtn_up();
            }
            else
            {
                View.Modes_maximize();
                View.arrowBtn_up2();
            }
        }
    }
}
