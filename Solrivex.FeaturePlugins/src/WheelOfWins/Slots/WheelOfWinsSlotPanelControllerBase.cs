/*
 * Drives the wheel panel shown inside a slot game and keeps it in sync with the wheel manager's
 * state. Initialization hooks the panel buttons, the manager's progress event and the view's
 * per-frame update, and creates the qualifying-bet behaviour and, for the standard HUD only, the
 * bet gauge view. UpdateView picks one of three panel modes from the current state, while OnUpdate
 * refreshes the countdown each frame and may queue the before-end tooltip. The qualifying-bet
 * members are called back by QualifyingBetBehavior and BetGaugeShower, and they reuse the same
 * IsEnabled check. OnStop undoes the view update hook, the behaviours and the tooltip registration
 * made at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;

using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.FeaturePlugins.WheelOfWins.Slots
{
    /// <summary>
    /// The wheel panel in the slot, shared by the regular and the high-roller wheel: progress
    /// toward the next spin, the countdown with its before-end tooltip, the qualifying bet gauge
    /// and toasts, and opening the wheel popup. Subclasses name their feature, client property
    /// keys and views.
    /// </summary>
    public abstract class WheelOfWinsSlotPanelControllerBase<TView> : OperationControllerBase<GameOperation, TView>,
        IQualifyingBetSupport,
        IBetGaugeProvider,
        IPanelTooltipsSupport,
        IIndicatorsPositionsSupport,
        IIndicatorCollapseBehavior,
        ISlotPanel
        where TView : Node, IWheelOfWinsPanel
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<WheelOfWinsSlotPanelControllerBase<TView>>();

        private readonly IWheelOfWinsManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IControllerRegistry _controllerRegistry;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;

        private QualifyingBetBehavior _qbBehavior;
        private BetGaugeShower _betGaugeShower;
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        private WheelOfWins_panelTooltipViewBase _gaugeView;
        private WheelOfWins_panelTooltipEndViewBase _endTooltipView;
        /// <summary>
        /// Gates both the before-end tooltip and the bet toasts (through IsBetToastsNeeded);
        /// EnableTooltips and DisableTooltips switch it from outside.
        /// </summary>
        private bool _tooltipsEnabled = true;
        /// <summary>
        /// Null until the first UpdateView call, so the first draw can never play the counter
        /// animation.
        /// </summary>
        private int? _lastProgress;

        protected IViewFactory ViewFactory { get; }

        protected WheelOfWinsSlotPanelControllerBase(TView view, GameOperation operation, IViewFactory viewFactory,
            IWheelOfWinsManager featureManager, IClientProperties clientProperties, IUserInfoHolder userInfoHolder,
            IFlowCoordinator flowCoordinator, IQualifyingBetService qualifyingBetService,
            IWheelOfWinsClientEvents featureClientEvents, IPanelTooltipBehaviour panelTooltipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager, IControllerRegistry controllerRegistry,
            IndicatorsPositionsBehaviour ipBehaviour)
            : base(view, operation)
        {
            ViewFactory = viewFactory;
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _qualifyingBetService = qualifyingBetService;
            _featureClientEvents = featureClientEvents;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _indicatorCollapseManager = indicatorCollapseManager;
            _controllerRegistry = controllerRegistry;
            _ipBehaviour = ipBehaviour;
            // Registration is made here rather than in OnInitialize, and OnStop is where it is
            // removed.
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        public virtual string QbFeatureName => WheelOfWinsConstants.QualifyingBetFeatureName;
        public virtual string FeatureName => WheelOfWinsConstants.FeatureName;
        public abstract IndicatorsPositionsPlace DefaultPlace { get; }
        /// <summary>
        /// The client property feature name is the qualifying-bet name, so a subclass overriding
        /// QbFeatureName changes both.
        /// </summary>
        public string ClientPropertyFeatureName => QbFeatureName;

        /// <summary>
        /// These keys and names are virtual so a subclass can read its own client properties and
        /// session flags instead of the regular wheel's.
        /// </summary>
        protected virtual string ClientPropertyUnqualifiedbetInterval => WheelOfWinsConstants.ClientProperties.UnqualifiedBetToastInterval;
        protected virtual string ClientPropertyNotMaxBetInterval => WheelOfWinsConstants.ClientProperties.NotMaxBetToastInterval;
        protected virtual string PopupActionName => WheelOfWinsConstants.Actions.HeadlineMap;
        protected virtual string ClientPropertyBeforeEndToastMinutes => WheelOfWinsConstants.ClientProperties.BeforeEndToastMinutes;
        protected virtual string ClientPropertyFlashingPeriod => WheelOfWinsConstants.ClientProperties.FlashingTimerPeriod;
        protected virtual string NameForQualifyingBetToast => WheelOfWinsConstants.NameForQualifyingBetToast;

        /// <summary>
        /// The gauge of the promotion that ends sooner ranks higher.
        /// </summary>
        protected virtual long GaugePriority => long.MaxValue - 1 - Math.Max(0L, _featureManager.TimeToEnd.Ticks);

        protected virtual WheelOfWins_panelTooltipEndViewBase CreateEndTooltipView() =>
            ViewFactory.CreateView<WheelOfWins_panelTooltipEndViewBase>();

        protected virtual WheelOfWins_panelTooltipViewBase CreateGaugeView() =>
            ViewFactory.CreateView<WheelOfWins_panelTooltipViewBase>();

        protected virtual WheelOfWins_panelParticlesViewBase CreateParticlesView() =>
            ViewFactory.CreateView<WheelOfWins_panelParticlesViewBase>();

        /// <summary>
        /// The cast throws if the operation's game view is not a BaseSlotGame.
        /// </summary>
        public BaseSlotGame SlotGame => (BaseSlotGame)Operation.GameView;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each handler is passed together with its matching unsubscribe delegate.
            SetupEventHandler(act => View.BoostBtnClicked += act, act => View.BoostBtnClicked -= act, PanelClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, OnProgressUpdate);

            // Both services are fetched once here and used later by ShowBetGauge and ShowTooltip.
            _betGaugeShower = SlotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = SlotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // The gauge view goes into the standard HUD only; custom HUDs place their own.
            if (SlotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() is SolrivexGameResourcesProvider resources && !resources.IsCustomHud)
            {
                _gaugeView = CreateGaugeView();
                _gaugeView.Initialize();
                // FindById can return null, in which case the gauge view is created but never
                // attached.
                ContextMarshaller.Marshal(View.Game, () => Operation.GameView.FindById("hudMovingNode")?.AddChild(_gaugeView));
            }

            // This must exist before the UpdateView call below, because UpdateView uses it to
            // choose the disabled mode.
            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            _ipBehaviour.Init(Operation, View, this);
            View.Updated += OnUpdate;
            // Passing true draws the current state without the counter animation.
            UpdateView(true);
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The per-frame hook added in OnInitialize is removed here, so the countdown stops
            // updating once the operation stops.
            View.Updated -= OnUpdate;
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            _panelTooltipBehaviour.RemovePanelRegistration(this);
        }

        /// <summary>
        /// All four conditions must hold: the feature is on with a state, time remains, the machine
        /// is not in the all-features-disabled group, and the state's machine list allows it. A
        /// TimeToEnd of zero or less hides the panel.
        /// </summary>
        public bool IsEnabled() => _featureManager.Enabled && _featureManager.State != null &&
                                   _featureManager.TimeToEnd.TotalSeconds > 0 &&
                                   !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id) &&
                                   IsMachineAllowed(_featureManager.State);

        /// <summary>
        /// A missing or empty machine list leaves the wheel open on every machine.
        /// </summary>
        private bool IsMachineAllowed(WheelOfWinsStateDTO state) =>
            state.MachineIds == null || state.MachineIds.Count == 0 || state.MachineIds.Contains(Operation.MachineInfo.Id);

        /// <summary>
        /// A spin is ready once every win slot is filled, the same rule as the lobby banner.
        /// </summary>
        public static bool IsSpinReady(WheelOfWinsStateDTO state) =>
            state?.Wins != null && state.Wins.Count > 0 && state.Wins.All(w => w != null);

        private void OnProgressUpdate()
        {
            // The event handler marshals onto the game context before touching the view, and it
            // always passes false so a progress rise can animate.
            ContextMarshaller.Marshal(View.Game, () => UpdateView(false));
        }

        /// <summary>
        /// A ready spin takes precedence over an unqualified bet. Example: with every win slot
        /// filled and the bet below the qualifying level, the panel still shows the complete mode.
        /// </summary>
        private void UpdateView(bool isStatic)
        {
            if (!IsEnabled())
            {
                View.Hidden = true;
                return;
            }

            View.Hidden = false;
            var state = _featureManager.State;
            // For example, a progress of 3 toward a goal of 5 shows "3/5".
            View.CounterValue.Text = $"{state.Progress}/{state.Goal}";
            // The counter animation plays when a spin has raised the progress since the last draw.
            if (!isStatic && _lastProgress.HasValue && state.Progress > _lastProgress)
            {
                View.spinStates_spinStates_counter_add();
            }

            // The value is stored on every draw, animated or not, so each comparison is made
            // against the previous draw.
            _lastProgress = state.Progress;
            if (IsSpinReady(state))
            {
                View.panelModes_panelModes_complete();
                View.BoostBtn_upComplete();
                View.wheel_wheel_rotate();
            }
            else if (_qbBehavior != null && _qbBehavior.BetIsNotQb())
            {
                View.panelModes_panelModes_dis();
                View.BoostBtn_up();
                View.wheel_wheel_default();
            }
            else
            {
                View.panelModes_panelModes_default();
                View.BoostBtn_up();
                View.wheel_wheel_default();
            }
        }

        /// <summary>
        /// Every frame: the countdown, its blinking, and the before-end tooltip once per session.
        /// </summary>
        private void OnUpdate()
        {
            // The timer and tooltip logic only run while the panel is enabled.
            if (!IsEnabled())
                return;

            var left = _featureManager.TimeToEnd;
            View.TurboTimer.Text = TimeUtils.FormatFeatureTimer(left);
            // The flashing period defaults to 5 minutes. With 4.5 minutes left the timer blinks;
            // with 6 minutes left it stays regular.
            View.TimerStates.SendEventIfNeeded(left.TotalMinutes < _clientProperties.Get(ClientPropertyFlashingPeriod, 5)
                ? "timer_blink"
                : "timer_regular");

            // While the before-end tooltip is on screen, its own timer text is refreshed every
            // frame instead of checking whether to show it again.
            if (_endTooltipView != null)
            {
                _endTooltipView.TimerTxt.Text = TimeUtils.FormatFeatureTimer(left);
            }
            else if (_tooltipsEnabled && !_userInfoHolder.SessionStoredProperties.ContainsKey(ClientPropertyBeforeEndToastMinutes) &&
                     left.TotalMinutes < _clientProperties.Get(ClientPropertyBeforeEndToastMinutes, 10))
            {
                // The session flag is keyed by the client property name and set before the tooltip
                // is shown, so later frames do not queue it again. With the default of 10 minutes,
                // it fires on the first enabled frame under 10 minutes.
                _userInfoHolder.SessionStoredProperties[ClientPropertyBeforeEndToastMinutes] = "true";
                ShowEndTooltip();
            }
        }

        /// <summary>
        /// The tooltip view is built and its timer filled right away, but it is only added to the
        /// panel when the queue runs the show callback.
        /// </summary>
        private void ShowEndTooltip()
        {
            _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.BeforeEndToast);
            _endTooltipView = CreateEndTooltipView();
            _endTooltipView.Initialize();
            _endTooltipView.TimerTxt.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
            ShowTooltip(() =>
            {
                View.Tooltip.AddChild(_endTooltipView);
                _endTooltipView.Modes_show();
            }, () =>
            {
                // The field is cleared before removal so OnUpdate stops writing into the tooltip,
                // and the local copy keeps the view reachable for the deferred dispose.
                var tooltip = _endTooltipView;
                _endTooltipView = null;
                ContextMarshaller.MarshalAsync(View.Game, () => tooltip.Parent?.RemoveChild(tooltip, ComponentRemoveMode.Dispose));
            });
        }

        /// <summary>
        /// The click is ignored while free spins or a bonus popup is active.
        /// </summary>
        private async Task PanelClicked()
        {
            if (Operation.IsInFreeSpinsOrBonusPopup())
                return;

            _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.Clicked);
            await _flowCoordinator.ExecuteAction(PopupActionName).ConfigureAwait(false);
            // After the popup flow finishes the state may have changed, for example a spin was
            // used, so the panel is redrawn. Because of ConfigureAwait(false), the redraw is
            // marshalled back onto the game context.
            ContextMarshaller.Marshal(View.Game, () => UpdateView(false));
        }

        /// <summary>
        /// Toggles the panel size; the up2 arrow marks the expanded panel, as the panel starts.
        /// </summary>
        private void ArrowClicked()
        {
            if (View.SwitchExpandedState())
            {
                _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.Expanded);
                View.arrowBtn_up2();
            }
            else
            {
                _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.Collapsed);
                View.arrowBtn_up();
            }
        }

        /// <summary>
        /// Collapses only an expanded panel, keeping the bonus variant of the minimized state.
        /// </summary>
        public void CollapseIndicator()
        {
            // The bonus variant is checked first so a maximized bonus panel collapses to the bonus
            // minimized state. A panel in any other state is left alone, and no event is sent.
            if (View.Modes.AnyActiveState("maximize_bonus"))
            {
                View.Modes_minimize_bonus();
            }
            else if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize"))
            {
                View.Modes_minimize();
            }
            else
            {
                return;
            }

            _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.Collapsed);
            View.arrowBtn_up();
        }


        public bool QbInCoins => true;

        /// <summary>
        /// Returns 0 when there is no state.
        /// </summary>
        public double GetQb() => _featureManager.State?.TotalQualifyBet ?? 0;

        public double GetQbMultiplier() => 0;

        /// <summary>
        /// Toasts are requested only while the panel is enabled and tooltips are not disabled.
        /// </summary>
        public bool IsBetToastsNeeded() => IsEnabled() && _tooltipsEnabled;

        /// <summary>
        /// The client property values are read on each access, with defaults of 5 and 10.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get(ClientPropertyUnqualifiedbetInterval, 5);

        public int NotMaxBetToastInterval => _clientProperties.Get(ClientPropertyNotMaxBetInterval, 10);

        public void ShowUnqualifiedBetToast()
        {
            // true selects the unqualified-bet text (text_1) in the gauge; the not-max-bet toast
            // below passes false for text_0.
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge(true));
        }

        public void ShowNotMaxBetToast()
        {
            ContextMarshaller.Marshal(View.Game, () => ShowBetGauge(false));
        }

        public void DisableIndicator()
        {
            View.panelModes_panelModes_dis();
        }

        public void EnableIndicator()
        {
            // Redraws statically, which restores the correct mode after DisableIndicator without
            // playing the counter animation.
            UpdateView(true);
        }

        public void SetTotalQb(double qb)
        {
            // Without a state the value is dropped.
            if (_featureManager.State != null)
            {
                _featureManager.State.TotalQualifyBet = qb;
            }
        }

        public Task RefreshQb() => _featureManager.Refresh();

        public BetGaugeTooltip GetGaugeTooltip()
        {
            // Returns null when the panel is disabled or no gauge view exists, which is the case
            // for custom HUDs.
            if (!IsEnabled() || _gaugeView == null)
                return null;

            return CreateGaugeTooltip(_qbBehavior?.BetIsNotQb() ?? false);
        }

        private void ShowBetGauge(bool isNotQb)
        {
            if (_gaugeView == null || !IsEnabled())
                return;

            _betGaugeShower.ShowTooltip(CreateGaugeTooltip(isNotQb));
        }

        private BetGaugeTooltip CreateGaugeTooltip(bool isNotQb)
        {
            // The gauge is captured now, so the tooltip callbacks use this view even if the field
            // changes later.
            var gauge = _gaugeView;
            var slotSession = SlotGame.SlotServiceContainer.GetService<SlotSession>();
            return new BetGaugeTooltip(() =>
                {
                    // The fill is the current bet divided by the maximum feature bet. For example,
                    // a bet of 50,000 against a maximum of 200,000 fills the gauge to 0.25.
                    gauge.CandyProgress?.Numeric?.SetValues(0, (float)(slotSession.CurrentBet.Bet / slotSession.GetMaxFeatureBet().Bet), 1);
                    gauge.HalloweenTooltipStates.SendEventIfNeeded(isNotQb ? "text_1" : "text_0");
                    gauge.halloweenTooltip_show();
                }, () =>
                {
                    // The game view may be gone once the game operation has finished.
                    if (!Operation.IsCompleted)
                    {
                        ContextMarshaller.MarshalAsync(View.Game, () => gauge.halloweenTooltip_hide());
                    }
                },
                NameForQualifyingBetToast,
                5000,
                GaugePriority);
        }

        /// <summary>
        /// Tooltips go through the slot's shared position-based queue instead of being shown
        /// directly.
        /// </summary>
        private void ShowTooltip(Action show, Action hide)
        {
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, hide, 4000, 2000));
        }

        public void EnableTooltips()
        {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips()
        {
            _tooltipsEnabled = false;
        }

        /// <summary>
        /// Spins won elsewhere (a purchase or a compensation) show once the state is reloaded.
        /// </summary>
        public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
        {
            // The state is reloaded first so the new spins are in place before the particles play.
            await _featureManager.Refresh().ConfigureAwait(false);
            var particles = CreateParticlesView();
            particles.Initialize();
            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.WinHolder.AddChild(particles);
                particles.Modes_show();
            });
            // The particles stay for 1000 before being disposed on the game context.
            await GameTimer.Wait(1000).ConfigureAwait(false);
            ContextMarshaller.MarshalAsync(View.Game, () => particles.Parent?.RemoveChild(particles, ComponentRemoveMode.Dispose));
        }

        public void FeatureOpenToast()
        {
        }
    }
}
