/*
 * Drives the clover chase panel on an open slot machine. OnInitialize either hides the panel when
 * the feature is off, or wires the buttons, the service's change event and the view's Updated
 * event to UpdateView, which redraws everything from the service's State. As a spin pause
 * processor, ProcessSpinPause flags the slot UI as blocked when the round goal is met, and the
 * returned post-process task runs the reward flow and redraws. As qualifying bet support, it
 * reports the chase's qualifying bet from State, turns the bet toasts into tooltips and switches
 * the pot indicator. A QualifyingBetBehavior built with this controller is consulted on every
 * redraw.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Toasts;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.FeaturePlugins.CloverChase.Slots
{
    /// <summary>
    /// Clover chase panel of the open machine: round, timer and rainbow progress of the running
    /// round, the pot greyed out while the bet does not qualify, and the round reward once the
    /// round goal is reached after a spin.
    /// </summary>
    public class CloverChasePanelController : OperationControllerBase<GameOperation, CloverChasePanel>,
        ISpinPauseProcessor, IQualifyingBetSupport, IFeatureNameHolder
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        private readonly IToastShower _toastShower;
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;
        private readonly IQualifyingBetService _qualifyingBetService;

        /// <summary>
        /// Set in OnInitialize before the Enabled check, so IsEnabled and UpdateView can read the
        /// game id even when the feature is off.
        /// </summary>
        private BaseSlotGame _slotGame;
        /// <summary>
        /// Only created when the feature is enabled, so it stays null on the hidden path.
        /// </summary>
        private QualifyingBetBehavior _qbBehavior;
        /// <summary>
        /// Collapsed state toggled by the arrow button; it starts false, so the panel opens
        /// maximized.
        /// </summary>
        private bool _minimized;

        public CloverChasePanelController(CloverChasePanel view, GameOperation operation,
            ICloverChaseService cloverChaseService,
            IFlowCoordinator flowCoordinator,
            IClientProperties clientProperties,
            IToastShower toastShower,
            ICloverChaseClientEvents cloverChaseClientEvents,
            IQualifyingBetService qualifyingBetService) : base(view, operation)
        {
            _cloverChaseService = cloverChaseService;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
            _toastShower = toastShower;
            _cloverChaseClientEvents = cloverChaseClientEvents;
            _qualifyingBetService = qualifyingBetService;
        }

        public string FeatureName => CloverChaseConstants.FeatureName;

        protected override void OnInitialize()
        {
            // The cast throws if the game view is not a BaseSlotGame.
            _slotGame = (BaseSlotGame)Operation.GameView;
            // With the feature off the panel stays hidden and nothing is wired.
            if (!_cloverChaseService.Enabled)
            {
                View.Hidden = true;
                return;
            }

            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoBtnClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowBtnClicked);
            // Service change notifications are redrawn through MarshalAsync on View.Game, because
            // UpdateView writes to view nodes.
            SetupActionEventHandler(act => _cloverChaseService.CloverChaseChanged += act,
                act => _cloverChaseService.CloverChaseChanged -= act,
                () => ContextMarshaller.MarshalAsync(View.Game, UpdateView));
            // Must exist before the first UpdateView below, which calls BetIsNotQb on it.
            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            View.Updated += UpdateView;
            // The first draw happens now rather than waiting for the first Updated event.
            ContextMarshaller.Marshal(View.Game, UpdateView);
        }

        protected override void OnStop()
        {
            // The null check covers the disabled path. Updated was attached directly rather than
            // through SetupEventHandler, so it is detached here by hand.
            _qbBehavior?.Dispose();
            View.Updated -= UpdateView;
            base.OnStop();
        }

        private Task InfoBtnClicked()
        {
            _cloverChaseClientEvents.SlotPanel(CloverSlotPanelEventValue.Clicked);
            return _flowCoordinator.ExecuteFlow(new FlowDescription(CloverChaseConstants.Actions.CloverChaseInfo,
                new FlowActionDescription(CloverChaseConstants.Actions.CloverChaseInfo)));
        }

        private void ArrowBtnClicked()
        {
            // UpdateModes turns this flag into the "minimize" or "maximize" mode event.
            _minimized = !_minimized;
            _cloverChaseClientEvents.SlotPanel(_minimized ? CloverSlotPanelEventValue.BtnHide : CloverSlotPanelEventValue.BtnShow);
            UpdateModes();
        }

        /// <summary>
        /// Runs every frame. The panel is hidden without an active chase and on machines with all
        /// features off; the timer turns red in the chase's last minutes.
        /// </summary>
        private void UpdateView()
        {
            var state = _cloverChaseService.State;
            // The early return leaves the timer, round and rainbow texts as last drawn.
            if (state == null || !_cloverChaseService.IsActive || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId))
            {
                View.Hidden = true;
                return;
            }

            var timeToEnd = _cloverChaseService.TimeToEnd;
            var timerText = timeToEnd.FormatFeatureTimer();
            View.Timer_green.Text = timerText;
            View.Timer_red.Text = timerText;
            // The threshold comes from a client property, default 10. With 9.5 minutes left and
            // the default, 9.5 < 10 turns the timer and the ribbon red. With 10 minutes or more
            // they stay green.
            if (timeToEnd.TotalMinutes < _clientProperties.Get(CloverChaseConstants.ClientProperties.MinutesTillTheCampaignEnd, 10))
            {
                View.TimerStates.SendEventIfNeeded("red");
                View.Ribbon.SendEventIfNeeded("red");
            }
            else
            {
                View.TimerStates.SendEventIfNeeded("green");
                View.Ribbon.SendEventIfNeeded("green");
            }

            // A missing round number shows as 0.
            var round = NumberFormatter.Format(state.RoundNumber.GetValueOrDefault());
            View.RoundGreenTxt.Text = round;
            View.RoundRedTxt.Text = round;

            var goal = state.RoundGoal.GetValueOrDefault();
            // The fill is progress divided by goal, clamped to 1. A goal of 0 or a missing goal
            // gives 0, so there is no division by zero. For example, progress 1200 against goal
            // 1000 gives a full bar.
            View.Rainbow.Numeric.SetValues(0, goal > 0 ? (float)Math.Min(1, state.RoundProgress.GetValueOrDefault() / goal) : 0, 1);
            View.Pot.SendEventIfNeeded(_qbBehavior.BetIsNotQb() ? "dis" : "idle");

            // The panel is unhidden only after every field is set, and UpdateModes then applies
            // the minimized and bonus mode.
            View.Hidden = false;
            UpdateModes();
        }

        /// <summary>
        /// The bonus variants are used during free spins and bonus games.
        /// </summary>
        private void UpdateModes()
        {
            // For example, a minimized panel during free spins gets the event "minimize_bonus".
            var bonus = Operation.IsFreeSpinsOrBonus() ? "_bonus" : "";
            View.Modes.SendEventIfNeeded((_minimized ? "minimize" : "maximize") + bonus);
        }

        #region ISpinPauseProcessor Members

        /// <summary>
        /// Recomputed on each ProcessSpinPause call.
        /// </summary>
        public bool IsUiBlocking { get; private set; }

        public bool IsInterrupting => false;

        /// <summary>
        /// The slot UI is blocked when the spin reached the round goal, because the round reward
        /// follows.
        /// </summary>
        public Task<bool> ProcessSpinPause()
        {
            IsUiBlocking = RoundGoalReached();
            // The result is IsEnabled(), so an inactive chase or a machine with all features
            // disabled reports false whatever the goal state.
            return Task.FromResult(IsEnabled());
        }

        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            // Both flags are ignored; the same task is returned every time.
            return PostProcessSpinPause;
        }

        private async Task PostProcessSpinPause()
        {
            // The goal is checked again here against the state at post-process time, not the value
            // saved in IsUiBlocking.
            if (RoundGoalReached())
            {
                await _flowCoordinator.ExecuteFlow(new FlowDescription(CloverChaseConstants.Actions.RewardCloverChase,
                    new FlowActionDescription(CloverChaseConstants.Actions.RewardCloverChase))).ConfigureAwait(false);
            }

            // The redraw runs whether or not the reward flow ran, so the panel shows the state
            // left after it.
            ContextMarshaller.Marshal(View.Game, UpdateView);
        }

        private bool RoundGoalReached()
        {
            var state = _cloverChaseService.State;
            // Needs an active chase and a goal that is present; missing progress counts as 0.
            // Reaching the goal exactly counts: progress 1000 with goal 1000 is true.
            return _cloverChaseService.IsActive && state?.RoundGoal != null &&
                   state.RoundProgress.GetValueOrDefault() >= state.RoundGoal.GetValueOrDefault();
        }

        #endregion

        #region QB

        public bool IsEnabled() => _cloverChaseService.IsActive && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);

        public string QbFeatureName => QualifyingBetFeatures.CloverChase.GetDescription();

        public bool QbInCoins => true;

        public double GetQbMultiplier() => 0;

        /// <summary>
        /// The qualifying bet is read from the shared state, 0 when there is no state.
        /// </summary>
        public double GetQb() => _cloverChaseService.State?.TotalQualifyBet ?? 0;

        public bool IsBetToastsNeeded() => IsEnabled();

        /// <summary>
        /// Both toast intervals, in spins, come from client properties and default to 5.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get(CloverChaseConstants.ClientProperties.BetToastSpinInterval, 5);

        public int NotMaxBetToastInterval => _clientProperties.Get(CloverChaseConstants.ClientProperties.HigherBetToastSpinInterval, 5);

        public void ShowUnqualifiedBetToast()
        {
            _cloverChaseClientEvents.BetToast();
            ShowTooltip(() => View.tooltip_tooltip_0_show(), () => View.tooltip_tooltip_0_hide());
        }

        public void ShowNotMaxBetToast()
        {
            _cloverChaseClientEvents.WinMoreToast();
            ShowTooltip(() => View.tooltip_tooltip_1_show(), () => View.tooltip_tooltip_1_hide());
        }

        private void ShowTooltip(Action show, Action hide)
        {
            // The toast shower decides when to run the show action and the hide action.
            _toastShower.QueryToast(new ActionToast(_ => show(), _ => hide(), 4000));
        }

        public void DisableIndicator()
        {
            View.Pot.SendEventIfNeeded("dis");
        }

        public void EnableIndicator()
        {
            View.Pot.SendEventIfNeeded("idle");
        }

        public void SetTotalQb(double qb)
        {
            // The value is written into the service's state object, so later GetQb calls return
            // it; without a state the call does nothing.
            if (_cloverChaseService.State != null)
            {
                _cloverChaseService.State.TotalQualifyBet = qb;
            }
        }

        /// <summary>
        /// Completes at once without refreshing anything.
        /// </summary>
        public Task RefreshQb() => Task.FromResult(VoidType.Value);

        #endregion
    }
}
