/*
 * Runs the in-slot panel for a timed booster feature. It keeps the panel's visibility, timer,
 * multiplier and ready-booster count in step with IBuzzerBoosterService, refreshing on a GameTimer
 * tick, on game state machine transitions and on service events. It also joins the spin pause, so
 * a booster win can open a popup, and it collects compensation for expired boosters. Construction
 * resolves slot components from the game view, OnInitialize wires the buttons and draws the first
 * frame, OnStart subscribes to timer, service, view and state events, and OnStop removes the same
 * handlers. Win-state updates in the service are locked from Stopping until Init or the end of
 * Animation, and for the whole popup flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.UI.Tooltips;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.BuzzerBooster;
using Solrivex.Features.BuzzerBooster.Actions;
using Solrivex.Features.BuzzerBooster.ClientEvents;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.UI;
using Solrivex.Machines.BuzzerBooster.Tooltips;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.Fsm;
using Solrivex.Common.Util;

namespace Solrivex.Machines.BuzzerBooster
{
    /// <summary>
    /// Acts as a spin pause processor, an indicator positioned through
    /// IndicatorsPositionsBehaviour, and a collapsible indicator driven by
    /// IIndicatorCollapseManager.
    /// </summary>
    public class BuzzerBoosterPanelController : OperationControllerBase<GameOperation, BuzzerBoosterPanelView>, ISpinPauseProcessor, IIndicatorsPositionsSupport, IFeatureNameHolder, IIndicatorCollapseBehavior
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IBuzzerBoosterService _buzzerBoosterService;
        private readonly IBuzzerBoosterClientEvents _clientEvents;
        private readonly ISharingManager _sharingManager;
        private readonly IAppSettings _appSettings;
        private readonly IOrientationConfiguration _orientationConfiguration;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ITotalWinController _totalWinController;

        /// <summary>
        /// Created and started in OnStart and stopped in OnStop; each tick calls UpdateView, so the
        /// countdown text and red-timer state are refreshed once per tick.
        /// </summary>
        private GameTimer _updateTimer;

        /// <summary>
        /// Holds the single time-about-to-end rule added in the constructor; the lifecycle methods
        /// and UpdateView forward Initialize, TryApplyRule, TryShowTooltip, Reset and Deinitialize
        /// to every rule in the list.
        /// </summary>
        private readonly List<IInfoTooltipRule> _infoTooltipRules = new List<IInfoTooltipRule>();
        private readonly PopupsBuzzerBoosterInLobbyTooltipViewBase _timeAboutToEndTooltipView;
        private readonly BaseSlotSoundController _slotSoundController;
        private readonly int _secondsToRedTimer;
        /// <summary>
        /// Remaining time in seconds below which the countdown blinks and turns red; read once at
        /// construction.
        /// </summary>
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;

        public string FeatureName => BuzzerBoosterConstants.FeatureName;

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.BottomRight;

        public BaseSlotGame SlotGame { get => _baseSlotGame; }

        public string ClientPropertyFeatureName => "buzzerBooster";

        /// <summary>
        /// Mirrors the last value returned by ProcessSpinPause.
        /// </summary>
        public bool IsUiBlocking { get; private set; }
        public bool IsInterrupting  => false;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        private readonly BaseSlotGame _baseSlotGame;

        public BuzzerBoosterPanelController(BuzzerBoosterPanelView view,
                                            GameOperation operation,
                                            IFlowCoordinator flowCoordinator,
                                            IBuzzerBoosterService buzzerBoosterService,
                                            IClientProperties clientProperties,
                                            IViewFactory viewFactory,
                                            IBuzzerBoosterClientEvents clientEvents,
                                            ISharingManager sharingManager,
                                            IAppSettings appSettings,
                                            IOrientationConfiguration orientationConfiguration,
                                            IIndicatorCollapseManager indicatorCollapseManager,
                                            IndicatorsPositionsBehaviour ipBehaviour) : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _buzzerBoosterService = buzzerBoosterService;
            _clientEvents = clientEvents;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
            _orientationConfiguration = orientationConfiguration;
            _indicatorCollapseManager = indicatorCollapseManager;
            _ipBehaviour = ipBehaviour;

            // GameView must be a BaseSlotGame, or this cast throws InvalidCastException and the
            // controller is never built.
            _baseSlotGame = (BaseSlotGame)Operation.GameView;
            _gameStateMachine = _baseSlotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            _totalWinController = _baseSlotGame.SlotServiceContainer.GetService<ITotalWinControllerProvider>().Controller;
            _slotSoundController = (Operation.GameView as reelengine.pcl.ISlotGame).ResolveComponent<BaseSlotSoundController>();

            // The tooltip view is added as a child of the panel so it is shown and laid out
            // together with it; the rule receives the same instance and decides when it appears.
            _timeAboutToEndTooltipView = viewFactory.CreateView<PopupsBuzzerBoosterInLobbyTooltipViewBase>(); 
            View.AddChild(_timeAboutToEndTooltipView);
            _infoTooltipRules.Add(new BuzzerBoosterTimeAboutToEndTooltipRule(_buzzerBoosterService, clientProperties, clientEvents, _timeAboutToEndTooltipView));

            // Defaults to 300 seconds when the client property is absent.
            _secondsToRedTimer = clientProperties.Get<int>("features.buzzerBooster.showRedTimerSecondsToEnd",300);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Button handlers are async tasks, passed to the base helper together with their add
            // and remove delegates.
            SetupEventHandler(act => View.BoostBtnClicked += act, act => View.BoostBtnClicked -= act, OnBoostButtonClicked);
            SetupEventHandler(act => View.InfoBtnClicked += act, act => View.InfoBtnClicked -= act, OnInfoBtnClicked);

            // Draws the first frame on the game's context at once rather than waiting for the
            // first timer tick.
            ContextMarshaller.MarshalAsync(View.Game, UpdateView);

            _ipBehaviour.Init(Operation, View, this);
            _infoTooltipRules.DoForEach(r => r.TryApplyRule());
            
            // Runs after the positions behaviour is initialised, so a collapse request acts on a
            // panel that is already placed.
            _indicatorCollapseManager.TryToCollapseIndicator(this);
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Entering acceleration closes the tooltip so it does not stay open while the reels
            // spin.
            _gameStateMachine.Accelerate.Entering += OnAccelerateEntering;

            _updateTimer = new GameTimer(1000, 1000);
            _updateTimer.Elapsed += OnUpdateTimerElapsed;
            _updateTimer.Start();

            _buzzerBoosterService.ActiveBoosterStateChanged += OnBoosterStateChanged;
            _buzzerBoosterService.WinStateChanged += OnWinStateChanged;
            View.tooltipHideBtnClicked += TooltipHideBtnClicked;
            View.nextClicked += OnTooltipNextButtonClicked;
            View.backClicked += OnTooltipBackButtonClicked;
            View.arrowBtnClicked += OnArrowButtonClicked;
            _timeAboutToEndTooltipView.okBtnClicked += InfoTooltipOkButtonClicked;

            // Free spins, scatter and bonus states hide the panel; idle and spin states show it
            // again, with the conditions checked inside the two handlers.
            _gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Idle.Entered += ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
            // Win-state updates are frozen from Stopping until Init is entered or Animation exits,
            // so CurrentWinState stays the one that ProcessSpinPause and PostProcessSpinPause read
            // for this spin.
            _gameStateMachine.Stopping.Entered += LockWinStateUpdate;
            _gameStateMachine.Init.Entered += UnlockWinStateUpdate;
            _gameStateMachine.Animation.Exited += UnlockWinStateUpdate;
            
            _infoTooltipRules.DoForEach(r => r.Initialize());
        }

        protected override void OnStop()
        {
            base.OnStop();
            _ipBehaviour?.Dispose();

            // Each removal here matches an addition in OnStart; a handler left attached would keep
            // firing after the controller has stopped.
            _gameStateMachine.Accelerate.Entering -= OnAccelerateEntering;

            _updateTimer.Stop();
            _updateTimer.Elapsed -= OnUpdateTimerElapsed;

            _buzzerBoosterService.ActiveBoosterStateChanged -= OnBoosterStateChanged;
            _buzzerBoosterService.WinStateChanged -= OnWinStateChanged;
            View.tooltipHideBtnClicked -= TooltipHideBtnClicked;
            View.nextClicked -= OnTooltipNextButtonClicked;
            View.backClicked -= OnTooltipBackButtonClicked;
            View.arrowBtnClicked -= OnArrowButtonClicked;
            _timeAboutToEndTooltipView.okBtnClicked -= InfoTooltipOkButtonClicked;
            
            _gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.Stopping.Entered -= LockWinStateUpdate;
            _gameStateMachine.Init.Entered -= UnlockWinStateUpdate;
            _gameStateMachine.Animation.Exited -= UnlockWinStateUpdate;

            _infoTooltipRules.DoForEach(r => r.Deinitialize());
        }
        
        private void LockWinStateUpdate()
        {
            _buzzerBoosterService.LockUpdateWinState();
        }
        
        private void UnlockWinStateUpdate()
        {
            _buzzerBoosterService.UnlockUpdateWinState();
        }

        /// <summary>
        /// Refreshes the service when the server's win state names a booster that is not the active
        /// one; for example ActiveId 7 against an active booster with Id 5 triggers Update, while
        /// matching ids do nothing.
        /// </summary>
        private async void OnWinStateChanged()
        {
            if (_buzzerBoosterService.Enabled && _buzzerBoosterService.CurrentWinState != null
                && _buzzerBoosterService.ActiveBoosterInfo?.Value != null
                && _buzzerBoosterService.CurrentWinState.ActiveId != _buzzerBoosterService.ActiveBoosterInfo.Value.Id)
            {
                await _buzzerBoosterService.Update();
            }
        }

        /// <summary>
        /// True only when the feature is enabled, no free spins or bonus are running, and either
        /// the active booster's time has gone negative or compensation ids are pending; &amp;&amp;
        /// binds tighter than ||, so the time check needs an active booster while the id check does
        /// not.
        /// </summary>
        private bool NeedCollectCompensations()
        {
            return _buzzerBoosterService.Enabled 
                   && !IsFreeSpinsOrBonus()
                   && (_buzzerBoosterService.ActiveBoosterInfo?.Value != null && _buzzerBoosterService.TimeToEnd.TotalSeconds < 0
                       || _buzzerBoosterService.CompensationBoosterIds != null
                          && _buzzerBoosterService.CompensationBoosterIds.Any());
        }

        /// <summary>
        /// Blocks the pause when there is a non-zero booster win, with a null amount counted as 0
        /// and anything within double.Epsilon of 0 treated as no win; otherwise it blocks only when
        /// compensations are due.
        /// </summary>
        public async Task<bool> ProcessSpinPause()
        {
            if (!_buzzerBoosterService.Enabled || _buzzerBoosterService.CurrentWinState == null || Math.Abs(_buzzerBoosterService.CurrentWinState.BoosterWinAmount ?? 0) <= double.Epsilon)
            {
                var needCollectCompensations = NeedCollectCompensations();
                IsUiBlocking = needCollectCompensations;
                return needCollectCompensations;
            }

            IsUiBlocking = true;
            return true;
        }

        /// <summary>
        /// Both flags are ignored; the same post-process task is returned every time.
        /// </summary>
        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
        {
            return PostProcessSpinPause;
        }

        private async Task PostProcessSpinPause()
        {
            // Uses the same no-win test as ProcessSpinPause, so the path chosen here matches the
            // blocking decision made there.
            if (!_buzzerBoosterService.Enabled || _buzzerBoosterService.CurrentWinState == null ||
                Math.Abs(_buzzerBoosterService.CurrentWinState.BoosterWinAmount ?? 0) <= double.Epsilon)
            {
                await TryCollectCompensations().ConfigureAwait(false);
                return;
            }

            // Shows the spin's total win and pauses briefly before silencing the slot's background
            // music for the popup.
            _totalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
            await GameTimer.Wait(1000).ConfigureAwait(false);
            _slotSoundController.StopBackgroundSound();

            try
            {
                // Locked for the whole popup so that no update replaces the win state while the
                // player chooses; the finally block unlocks it and clears the state with
                // UpdateState(null), even if the popup or sharing throws.
                _buzzerBoosterService.LockUpdateWinState();

                var operation = await Operation.Context.StartChildOperation<BuzzerBoostMePopupOperation>().ConfigureAwait(false);
                // Only Boost and BoostAndShare activate a booster, so only they refresh the
                // service and restart the tooltip rules.
                if (operation.ResultTask.Result.Type == BuzzerBoostMeResultType.Boost ||
                    operation.ResultTask.Result.Type == BuzzerBoostMeResultType.BoostAndShare)
                {
                    await _buzzerBoosterService.Update().ConfigureAwait(false);
                    _infoTooltipRules.DoForEach(r => r.Reset());
                }

                // Sharing happens only for BoostAndShare and only when a gift token came back; the
                // wait lets the popup finish before the share starts.
                if (operation.ResultTask.Result.Type == BuzzerBoostMeResultType.BoostAndShare &&
                    operation.ResultTask.Result.GiftToken != null)
                {
                    await GameTimer.Wait(1200).ConfigureAwait(false);
                    await Share(operation.ResultTask.Result.GiftToken).ConfigureAwait(false);
                }

                _slotSoundController.PlayBackgroundSound();

                // Compensation comes last, after the boost result has been applied to the service.
                await TryCollectCompensations().ConfigureAwait(false);
            }
            finally
            {
                _buzzerBoosterService.UnlockUpdateWinState();
                _buzzerBoosterService.UpdateState(null);
            }
        }

        private async Task Share(string giftToken)
        {
            // The app's Sharing flag is set before the share call starts.
            _appSettings.Sharing = true;
            await _sharingManager.ShareBuzzerBooster(giftToken).ConfigureAwait(false);
        }

        private async Task TryCollectCompensations()
        {
            // Compensation is collected only while the state machine is in idle, regularSpin or
            // animation, so it never starts during acceleration, requests or bonus states.
            if (NeedCollectCompensations() && (_gameStateMachine.RootState.AnyActiveState("idle")
                       || _gameStateMachine.RootState.AnyActiveState("regularSpin") ||
                       _gameStateMachine.RootState.AnyActiveState("animation")))
            {
                await _flowCoordinator.CollectBuzzerBoosterCompensation().ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// Toggles the panel size; minimizing also closes an open tooltip, while maximizing leaves
        /// it closed.
        /// </summary>
        private void OnArrowButtonClicked()
        {
            if (View.IsMinimized)
            {
                View.Maximize();
            }
            else
            {
                View.Minimize();
                if (View.TooltipShown)
                {
                    View.HideTooltip();
                }
            }
        }

        private void OnUpdateTimerElapsed()
        {
            UpdateView();
        }

        private void OnBoosterStateChanged()
        {
            // Hides the panel when the booster changes while free spins or a bonus are running,
            // which the state-entry handlers would otherwise only catch on the next transition.
            if (_buzzerBoosterService.Enabled && _buzzerBoosterService.ActiveBoosterInfo != null &&
                IsFreeSpinsOrBonus() && !View.IsHidden)
            {
                View.Hide();
            }
        }

        private void ShowViewIfNeeded()
        {
            // Portrait shows the panel even without an active booster, so a campaign-only panel
            // stays visible; landscape also requires ActiveBoosterInfo to be set.
            if (_orientationConfiguration.IsPortrait)
            {
                if (!IsFreeSpinsOrBonus() && _buzzerBoosterService.Enabled && View.IsHidden)
                {
                    View.Show(true);
                }
            }
            else
            {
                if (!IsFreeSpinsOrBonus() && _buzzerBoosterService.Enabled && _buzzerBoosterService.ActiveBoosterInfo != null && View.IsHidden)
                {
                    View.Show(true);
                }
            }
        }

        private void HideViewIfNeeded()
        {
            // Mirror of ShowViewIfNeeded: portrait hides whenever free spins or a bonus run,
            // landscape only when a booster is active.
            if (_orientationConfiguration.IsPortrait)
            {
                if (IsFreeSpinsOrBonus() && _buzzerBoosterService.Enabled && !View.IsHidden)
                {
                    View.Hide(true);
                }
            }
            else
            {
                if (IsFreeSpinsOrBonus() && _buzzerBoosterService.Enabled && _buzzerBoosterService.ActiveBoosterInfo != null && !View.IsHidden)
                {
                    View.Hide(true);
                }
            }
        }

        private async void UpdateView()
        {
            // The panel is hidden when the feature is off, or when there is neither a campaign nor
            // an active booster; with only a campaign it stays visible in the disabled mode below.
            if (!_buzzerBoosterService.Enabled ||
                _buzzerBoosterService.CampaignInfo == null && _buzzerBoosterService.ActiveBoosterInfo?.Value == null)
            {
                // The Hidden event is logged only on the visible-to-hidden change, not on every
                // tick.
                if (!View.Hidden)
                {
                    _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.Hidden);
                    View.Hidden = true;
                    View.Visible = View.Active = false;
                    // Maximized while hidden so the panel is expanded when it next appears.
                    View.Maximize();
                }
                
                return;
            }

            if (View.Hidden)
            {
                // Logged only on the hidden-to-visible change.
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.Displayed);
            }

            View.Hidden = false;
            View.Visible = View.Active = true;

            if (!IsFreeSpinsOrBonus())
            {
                if (!View.IsMinimized)
                {
                    View.arrowBtn_up2_Sync();
                    // Show is requested only when the modes machine is in none of the five listed
                    // states.
                    if (!View.Modes.StateMachine.AnyActiveState("default") &&
                        !View.Modes.StateMachine.AnyActiveState("minimize_bonus") &&
                        !View.Modes.StateMachine.AnyActiveState("maximize_bonus") &&
                        !View.Modes.StateMachine.AnyActiveState("minimize") &&
                        !View.Modes.StateMachine.AnyActiveState("maximize"))
                    {
                        View.Show(false);
                    }
                }
                else
                {
                    View.arrowBtn_up_Sync();
                }
            }

            // Without an active booster the panel switches to its disabled mode and returns early,
            // skipping the indicator, timer, compensation and tooltip refresh.
            if (_buzzerBoosterService.ActiveBoosterInfo?.Value == null)
            {
                View.panelModes_panelModes_dis_Sync();
                return;
            }
            else
            {
                View.panelModes_panelModes_default_Sync();

                if (_buzzerBoosterService.ActiveBoosterInfo?.Value != null)
                {
                    // A null multiplier is shown as 0.
                    View.MultiplierTxt.Text =
                        NumberFormatter.Format(_buzzerBoosterService.ActiveBoosterInfo.Value.Multiplier ?? 0, 1);
                }
            }
            
            // The indicator counts the active booster plus the ready ones, so two ready boosters
            // show 3. Comparing the old number with the new one picks the animation: 4 falling to
            // 3 plays the use animation, and 2 rising to 3 plays the buy animation.
            if (_buzzerBoosterService.ReadyBoostersInfo != null && _buzzerBoosterService.ReadyBoostersInfo.Count > 0)
            {
                if (!View.AvailableCountIndicatorShown)
                {
                    View.ShowIndicator();
                }
                else
                {
                    // If the current text is not a number, no animation plays, but the text is
                    // still overwritten below.
                    if (int.TryParse(View.IndicatorTxt.Text, out var currentCount))
                    {
                        if (currentCount > _buzzerBoosterService.ReadyBoostersInfo.Count + 1)
                        {
                            View.indicator_use_indicator_Sync();
                        }

                        if (currentCount < _buzzerBoosterService.ReadyBoostersInfo.Count + 1)
                        {
                            View.indicator_buy_indicator_Sync();
                        }
                    }
                    
                }

                View.IndicatorTxt.Text = NumberFormatter.Format(_buzzerBoosterService.ReadyBoostersInfo.Count + 1, 2);
            }

            // Once no ready boosters remain, the indicator is hidden even though the active
            // booster is still counted elsewhere.
            if (View.AvailableCountIndicatorShown &&
                (_buzzerBoosterService.ReadyBoostersInfo == null || !_buzzerBoosterService.ReadyBoostersInfo.Any()))
            {
                View.HideIndicator();
            }

            var timeToEnd = _buzzerBoosterService.TimeToEnd;
            if (timeToEnd.TotalSeconds > 0)
            {
                View.TurboTimer.Text = timeToEnd.FormatFeatureTimer();

                // With the default 300, 299 seconds left blinks red and 300 stays white.
                if (timeToEnd.TotalSeconds < _secondsToRedTimer)
                {
                    View.TimerStates.SendEventIfNeeded("timer_blink");
                    View.TimerColors.SendEventIfNeeded("red");
                }
                else
                {
                    View.TimerStates.SendEventIfNeeded("timer_regular");
                    View.TimerColors.SendEventIfNeeded("white");
                }

                // The tooltip rules may show their tooltip only while time remains and no free
                // spins or bonus run; once time runs out they are reset so they can fire again for
                // the next booster.
                if (!IsFreeSpinsOrBonus())
                {
                    _infoTooltipRules.DoForEach(r => r.TryShowTooltip());
                }
            }
            else
            {
                if (!IsFreeSpinsOrBonus())
                { 
                    _infoTooltipRules.DoForEach(r => r.Reset());
                }
            }

            // Compensation is tried here only when no win state is pending, which leaves a pending
            // booster win to the spin pause path.
            if (_buzzerBoosterService.CurrentWinState == null)
            {
                await TryCollectCompensations().ConfigureAwait(false);
            }

            // Refreshing an open tooltip each tick keeps its selected ready booster valid as the
            // list changes.
            if (View.TooltipShown)
            {
                UpdateTooltip();
            }
        }

        private async Task OnBoostButtonClicked()
        {
            // With a campaign but no active booster, the button opens the shop and redraws the
            // panel on the game context once the shop returns; otherwise it toggles the tooltip.
            if (_buzzerBoosterService.Enabled && _buzzerBoosterService.CampaignInfo != null && _buzzerBoosterService.ActiveBoosterInfo?.Value == null)
            {
                await _flowCoordinator.ShowShop(PaymentPageInitiator.BuzzerBoosterInSlot).ConfigureAwait(false);
                ContextMarshaller.Marshal(View.Game, UpdateView);
                return;
            }

            if (View.TooltipShown)
            {
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.HideTooltip);
                View.HideTooltip();
            }
            else
            {
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.ShowTooltip);
                // Content is filled before the tooltip is shown so it never appears with stale
                // text.
                UpdateTooltip();
                View.ShowTooltip();
            }
        }

        private async Task OnInfoBtnClicked()
        {
            await _flowCoordinator.ExecuteFlow(new FlowDescription("buzzer_booster_info", new[] { new FlowActionDescription("buzzer_booster_info") })).ConfigureAwait(false);
        }

        private void TooltipHideBtnClicked()
        {
            if (View.TooltipShown)
            {
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.HideTooltip);
                View.HideTooltip();
            }
        }

        private void OnAccelerateEntering()
        {
            if (View.TooltipShown)
            {
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.HideTooltip);
                View.HideTooltip();
            }
        }

        /// <summary>
        /// Fills the active-booster text, then chooses single or multi-booster content. When the
        /// tooltip is open and the selected id has left the ready list, it animates to the first
        /// entry; if the id is still present, only the index is recomputed, because the list may
        /// have been reordered. For ids [4, 9] with 9 selected, the index becomes 1.
        /// </summary>
        private void UpdateTooltip()
        {
            View.SetActiveBoosterText(_buzzerBoosterService.ActiveBoosterInfo?.Value);

            if (_buzzerBoosterService.ReadyBoostersInfo != null && _buzzerBoosterService.ReadyBoostersInfo.Any())
            {
                View.tooltipContent_boosters();
                if (View.TooltipShown)
                {
                    if (!_buzzerBoosterService.ReadyBoostersInfo.Select(b => b.Id).Contains(View.CurrentReadyBoosterId))
                    {
                        View.multTimerTxt_old();
                        View.SetAvailableBoosterTxt(View.NewMultTimerTxt, _buzzerBoosterService.ReadyBoostersInfo[0]);
                        View.multTimerTxt_next();

                        View.CurrentReadyBoosterIndex = 0;
                        View.CurrentReadyBoosterId = _buzzerBoosterService.ReadyBoostersInfo[0].Id;
                    }
                    else
                    {
                        View.CurrentReadyBoosterIndex = _buzzerBoosterService.ReadyBoostersInfo
                                                                             .Select(b => b.Id)
                                                                             .ToList()
                                                                             .IndexOf(View.CurrentReadyBoosterId);
                    }
                }
                else
                {
                    // A closed tooltip always reopens on the first ready booster, without the
                    // slide animation.
                    View.SetAvailableBoosterTxt(View.OldMultTimerTxt, _buzzerBoosterService.ReadyBoostersInfo[0]);
                    View.multTimerTxt_old();
                    View.CurrentReadyBoosterIndex = 0;
                    View.CurrentReadyBoosterId = _buzzerBoosterService.ReadyBoostersInfo[0].Id;
                }

                UpdateTooltipButtons();
            }
            else
            {
                // No ready boosters: the tooltip shows only the active booster.
                View.tooltipContent_booster();
            }
        }
        
        private void OnTooltipNextButtonClicked()
        {
            // Moves one entry forward only when one exists: with a count of 3 and index 1, 3 > 2,
            // so the index becomes 2. The outgoing entry is written to the old text and the
            // incoming one to the new text before the next animation plays.
            if (_buzzerBoosterService.ReadyBoostersInfo.Count > View.CurrentReadyBoosterIndex + 1)
            {
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.TooltipNextBoosterClicked);
                View.SetAvailableBoosterTxt(View.OldMultTimerTxt, _buzzerBoosterService.ReadyBoostersInfo[View.CurrentReadyBoosterIndex]);
                View.multTimerTxt_old();
                View.SetAvailableBoosterTxt(View.NewMultTimerTxt, _buzzerBoosterService.ReadyBoostersInfo[View.CurrentReadyBoosterIndex + 1]);
                View.multTimerTxt_next();
                View.CurrentReadyBoosterIndex++;
                View.CurrentReadyBoosterId =
                    _buzzerBoosterService.ReadyBoostersInfo[View.CurrentReadyBoosterIndex].Id;
                UpdateTooltipButtons();
            }
        }

        private void OnTooltipBackButtonClicked()
        {
            // Mirror of the next handler, playing the back animation; index 0 is the lower bound.
            if (View.CurrentReadyBoosterIndex > 0)
            {
                _clientEvents.SlotPanel(BuzzerSlotPanelEventValue.TooltipPreviousBoosterClicked);
                View.SetAvailableBoosterTxt(View.OldMultTimerTxt, _buzzerBoosterService.ReadyBoostersInfo[View.CurrentReadyBoosterIndex]);
                View.multTimerTxt_old();
                View.SetAvailableBoosterTxt(View.NewMultTimerTxt, _buzzerBoosterService.ReadyBoostersInfo[View.CurrentReadyBoosterIndex - 1]);
                View.multTimerTxt_back();
                View.CurrentReadyBoosterIndex--;
                View.CurrentReadyBoosterId =
                    _buzzerBoosterService.ReadyBoostersInfo[View.CurrentReadyBoosterIndex].Id;
                UpdateTooltipButtons();
            }
        }
        
        private void InfoTooltipOkButtonClicked()
        {
            // Returns the time-about-to-end toast to its default state.
            _timeAboutToEndTooltipView.toast_default_toast();
        }

        private void UpdateTooltipButtons()
        {
            // Back is disabled on the first entry and next on the last; with one ready booster,
            // index 0 disables both.
            if (View.CurrentReadyBoosterIndex == 0)
            {
                View.back_dis();
            }
            else
            {
                View.back_up();
            }

            if (View.CurrentReadyBoosterIndex >= _buzzerBoosterService.ReadyBoostersInfo.Count - 1)
            {
                View.next_dis();
            }
            else
            {
                View.next_up();
            }
        }

        private bool IsFreeSpinsOrBonus()
        {
            // Besides the operation's own checks, this treats a finished free-spins response as
            // still in free spins until the state machine enters a spin or request state, covering
            // the gap after the last free spin. State names are matched as strings, so they must
            // equal the state machine's own names exactly.
            return Operation.IsFreeSpinsOrBonus() || Operation.IsFreeSpinsOrBonusPopup()
                || (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"
                    && !_gameStateMachine.RootState.AnyActiveState("idle")
                    && !_gameStateMachine.RootState.AnyActiveState("regularSpin")
                    && !_gameStateMachine.RootState.AnyActiveState("AutoSpin")
                    && !_gameStateMachine.RootState.AnyActiveState("accelerate")
                    && !_gameStateMachine.RootState.AnyActiveState("makeRequest")
                    && !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete")
                    && !_gameStateMachine.RootState.AnyActiveState("waitRequest"));
        }

        public void CollapseIndicator()
        {
            // Only the expanded modes are collapsed; a panel that is already minimized, or in
            // another mode, is left alone.
            if (View.Modes.AnyActiveState("default") || View.Modes.AnyActiveState("maximize") 
                            || View.Modes.AnyActiveState("maximize_bonus"))
            {
                View.Minimize();
                View?.Modes_minimize();
            }
        }
    }
}
