/*
 * Drives the in-slot event panel from the manager's state. On initialize it subscribes to the
 * panel's clicks and per-frame update and to the manager's progress, end and received-progress
 * events, then draws once. Every redraw goes through UpdateView, which either hides the panel or
 * fills trail progress, the completed state or up to three mission items, the unclaimed-rewards
 * indicator and the timer. Between OnStart and OnStop it hooks the slot's game state machine, so
 * entering regular or auto spins calls StartSpin on the manager and entering Idle calls EndSpin.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.FeaturePlugins.RubyRush.UI;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.RubyRush.Dto;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.Slots
{
    /// <summary>
    /// The event panel in a slot: trail progress, the three missions with what is left of each,
    /// unclaimed rewards and the missions reset timer. It brackets every spin for the manager, so
    /// progress that arrived with a spin is published when the spin ends.
    /// </summary>
    public class RubyRushPanelController : OperationControllerBase<GameOperation, RubyRushPanel>
    {
        /// <summary>
        /// Count of mission items in the view; SetupMissions indexes its four parallel arrays with
        /// it, so each of them must have this many entries.
        /// </summary>
        private const int MissionSlots = 3;

        private readonly IRubyRushManager _featureManager;
        private readonly IRubyRushMissionConverter _missionConverter;
        private readonly IRubyRushClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public RubyRushPanelController(
            RubyRushPanel view,
            GameOperation operation,
            IRubyRushManager featureManager,
            IRubyRushMissionConverter missionConverter,
            IRubyRushClientEvents featureClientEvents,
            IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _missionConverter = missionConverter;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;

            // The field stays null when the game view is not a BaseSlotGame or no state machine
            // provider is registered; OnStart and OnStop both check for this and then skip spin
            // tracking.
            var slotGame = operation.GameView as BaseSlotGame;
            _gameStateMachine = slotGame?.SlotServiceContainer.GetService<IGameStateMachineProvider>()?.GameStateMachine;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.panelBtnClicked += act, act => View.panelBtnClicked -= act, PanelClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            // UpdateTimer runs on every frame through the panel's OnUpdate, so the countdown moves
            // even when the manager raises no events.
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            // ProgressUpdate and EndFeature both lead to a full redraw; ProgressReceived also
            // plays the win animation before redrawing.
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, UpdateView);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, UpdateView);
            SetupActionEventHandler<RubyRushProgress>(act => _featureManager.ProgressReceived += act, act => _featureManager.ProgressReceived -= act, ProgressReceived);

            // The first draw makes the panel match the current state before any event arrives.
            UpdateView();
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Without a state machine the panel still draws, but the manager gets no spin start or
            // end calls from this controller.
            if (_gameStateMachine == null)
                return;

            // Regular and auto spins both count as a spin start, and entering Idle counts as its
            // end.
            _gameStateMachine.RegularSpins.Entered += SpinStarted;
            _gameStateMachine.AutoSpins.Entered += SpinStarted;
            _gameStateMachine.Idle.Entered += SpinEnded;
        }

        protected override void OnStop()
        {
            // This is the same null check as in OnStart, so unsubscription mirrors subscription
            // exactly.
            if (_gameStateMachine != null)
            {
                _gameStateMachine.RegularSpins.Entered -= SpinStarted;
                _gameStateMachine.AutoSpins.Entered -= SpinStarted;
                _gameStateMachine.Idle.Entered -= SpinEnded;
            }

            base.OnStop();
        }

        private void SpinStarted() => _featureManager.StartSpin();

        private void SpinEnded() => _featureManager.EndSpin();

        private bool IsEnabled()
        {
            // All four conditions must hold: the feature is enabled, a state exists, time is left
            // (a TimeToEnd of exactly zero already hides the panel), and the machine's Id is not
            // in the all-features-disabled group.
            return _featureManager.Enabled && _featureManager.State != null
                   && _featureManager.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }

        private void ProgressReceived(RubyRushProgress progress)
        {
            View.winAnim_anim();
            UpdateView();
        }

        private void UpdateView()
        {
            // Hidden is set first because UpdateTimer also checks it. A hidden panel leaves every
            // other element untouched.
            View.Hidden = !IsEnabled();
            if (View.Hidden)
                return;

            var state = _featureManager.State;
            // A null steps list becomes empty, so the helper and the counts work on zero items.
            var steps = state.Steps ?? new List<StepDTO>();

            RubyRushViewHelper.SetupRubyProgress(steps, state.TrailProgress.GetValueOrDefault(), View.ValueProgress, View.RubyProgress, View.ValueLevel);

            // When every step is reached, the completed state replaces the missions, and the
            // mission items are not refreshed in that branch.
            if (_featureManager.AllStepsReached(state))
            {
                View.panelStates_panel_completed();
            }
            else
            {
                View.panelStates_panel_regular();
                SetupMissions(state.Missions ?? new List<MissionDTO>());
            }

            // Example: trail progress 30 with steps at goals 10, 20 and 40 gives two reached
            // steps. If one free reward was collected and the player has the gold pass with no
            // gold reward collected, the count is 1 + 2 = 3.
            var unclaimed = UnclaimedRewards(state);
            if (unclaimed > 0)
            {
                View.indicator_show_static();
                View.Value.Text = unclaimed.ToString();
            }
            else
            {
                View.indicator_hide();
            }

            // The timer is refreshed last, after Hidden and the state have been checked above.
            UpdateTimer();
        }

        private void SetupMissions(List<MissionDTO> missions)
        {
            // Index i in each array belongs to mission item i in the view.
            var show = new System.Action[] { View.panelStates_panel_item_0_show, View.panelStates_panel_item_1_show, View.panelStates_panel_item_2_show };
            var hide = new System.Action[] { View.panelStates_panel_item_0_hide, View.panelStates_panel_item_1_hide, View.panelStates_panel_item_2_hide };
            var states = new[] { View.Item_0taskStates, View.Item_1taskStates, View.Item_2taskStates };
            var texts = new[] { View.Item_0rotateSymbolsHolderdigits_count, View.Item_1rotateSymbolsHolderdigits_count, View.Item_2rotateSymbolsHolderdigits_count };

            for (var i = 0; i < MissionSlots; i++)
            {
                // Positions past the end of the list get null, and missions past the third are
                // ignored.
                var mission = i < missions.Count ? missions[i] : null;
                var remain = mission == null ? 0 : MissionRemain(mission.GoalDouble, mission.ProgressDouble);
                // A missing mission and a finished one are both hidden. Goal 500 with progress 500
                // leaves 0, so the item hides.
                var visible = mission != null && remain > 0;

                if (!visible)
                {
                    hide[i]();
                    continue;
                }

                show[i]();

                // The item's state comes from the converter, and its text shows the remainder
                // through the coin formatter.
                states[i].SendEventIfNeeded(_missionConverter.GetMissionState(mission));
                texts[i].Text = NumberFormatter.FormatLongCoins1K(remain);
            }
        }

        /// <summary>
        /// What is left to the mission's goal, never below zero: goal 500 with 620 done leaves 0.
        /// </summary>
        public static double MissionRemain(double? goal, double? progress)
        {
            // A null goal or progress counts as zero, so a mission with no goal gives 0 and stays
            // hidden.
            return System.Math.Max(0d, goal.GetValueOrDefault() - progress.GetValueOrDefault());
        }

        /// <summary>
        /// Rewards of reached steps not yet collected; with the gold pass each step counts its gold
        /// line too.
        /// </summary>
        public static int UnclaimedRewards(RubyRushStateDTO state)
        {
            // A null trail progress counts as 0. Then only steps whose goal is 0 or null (null is
            // also read as 0) count as reached.
            var trailProgress = state.TrailProgress.GetValueOrDefault();
            var reached = (state.Steps ?? new List<StepDTO>()).Where(p => p.Goal.GetValueOrDefault() <= trailProgress).ToList();
            var count = reached.Count(p => !p.FreeRewarded.GetValueOrDefault());
            if (state.HasGoldenPass.GetValueOrDefault())
                count += reached.Count(p => !p.GoldenRewarded.GetValueOrDefault());
            return count;
        }

        private void UpdateTimer()
        {
            // Per-frame calls arrive even when the panel is hidden or has no state, so they stop
            // here.
            if (View.Hidden || _featureManager.State == null)
                return;

            View.TimerTxt.Text = RubyRushViewHelper.FormatMissionsTimer(_featureManager.TimeToMissionsReset);
        }

        /// <summary>
        /// Reports the click, waits for the map flow to finish, then redraws so the panel shows
        /// whatever state the manager holds afterwards.
        /// </summary>
        private async Task PanelClicked()
        {
            _featureClientEvents.IndicatorEvent(RubyRushPanelEventValue.Clicked);
            await _flowCoordinator.ExecuteFlow(new FlowDescription(RubyRushConstants.Actions.HeadlineMap,
                new FlowActionDescription(RubyRushConstants.Actions.HeadlineMap)));
            UpdateView();
        }

        private void ArrowClicked()
        {
            // The view's own IsMinimized flag decides the direction, and the matching expanded or
            // collapsed event is reported before switching.
            if (View.IsMinimized)
            {
                _featureClientEvents.IndicatorEvent(RubyRushPanelEventValue.Expanded);
                View.Maximize();
            }
            else
            {
                _featureClientEvents.IndicatorEvent(RubyRushPanelEventValue.Collapsed);
                View.Minimize();
            }
        }
    }
}
