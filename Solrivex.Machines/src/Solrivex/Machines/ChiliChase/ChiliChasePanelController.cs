/*
 * Drives the in-slot Chili Chase panel. When the service is disabled the panel is hidden and
 * nothing is wired up. Otherwise it connects the info button and the qualifying-bet and
 * indicator-position behaviours, and redraws the timer, round, prize and progress each time the
 * view raises Updated. A progress rise within the same round is animated: a pepper flies from the
 * total-win area to the challenge's holder, then the bar fills over 500 ms. Any other change is
 * drawn at once, and _lastRound and _lastPercent carry the last drawn values between calls. As a
 * spin pause processor it waits for the running progress animation, runs the reward flow once the
 * round goal is met, then redraws.
 */
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using System.Threading.Tasks;
using Pulse.Actions;
using System;
using Solrivex.Common.Services;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Toasts;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Shared.Utils;
using Solrivex.Machines.Slots.Common;
using Solrivex.Features.Coins;
using Solrivex.Features.ChiliChase;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using MetroLog;
using Pulse.Actions.Interval;
using System.Linq;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.IndicatorsPositions.Services;

namespace Solrivex.Machines.ChiliChase {
    /// <summary>
    /// Registers with the panel tooltip behaviour in its constructor and removes that registration
    /// in OnStop, so each instance must be stopped to be unregistered.
    /// </summary>
    public class ChiliChasePanelController : OperationControllerBase<GameOperation, ChiliChasePanel>,
        ISpinPauseProcessor, IQualifyingBetSupport, IPanelTooltipsSupport, IFeatureNameHolder, IIndicatorsPositionsSupport
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;
        private readonly IToastShower _toastShower;
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
        private readonly IndicatorsPositionsBehaviour _ipBehaviour;
        
        /// <summary>
        /// Fetched from the slot's service container in OnInitialize; the bet toasts queue their
        /// show and hide callbacks here.
        /// </summary>
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        /// <summary>
        /// Created on the first animated progress update and reused afterwards; each animation
        /// replaces its Action before Start.
        /// </summary>
        private ActionActivator _actionActivator;
        /// <summary>
        /// Holds the task of the latest progress update started from UpdateView. A new one starts
        /// only when this is null or completed, so pepper animations never overlap, and
        /// PostProcessSpinPause awaits it before granting a reward.
        /// </summary>
        private Task _progressAnimation;
        private double _lastPercent = 0;
        /// <summary>
        /// Starts at -1, so the first update for any real round differs from it and is drawn
        /// without animation.
        /// </summary>
        private int _lastRound = -1;
        /// <summary>
        /// Nothing here resets this flag, so the about-to-end toast is shown at most once per
        /// controller instance.
        /// </summary>
        private bool _beforeEndToastShown = false;
        private int _spinCounter = 1;
        private SlotSession _slotSession;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Toggled by EnableTooltips and DisableTooltips; in this class it gates only the
        /// about-to-end toast, not the bet toasts.
        /// </summary>
        private bool _tooltipsEnabled = true;

        private BaseSlotGame _slotGame;
        private QualifyingBetBehavior _qbBehavior;
        
        public ChiliChasePanelController(ChiliChasePanel view, GameOperation operation, 
            IChiliChaseService chiliChaseService,
            IFlowCoordinator flowCoordinator, 
            IViewFactory viewFactory,
            IClientProperties clientProperties,
            IToastShower toastShower,
            IChiliChaseClientEvents chiliChaseClientEvents, 
            IQualifyingBetService qualifyingBetService, 
            IOrientationConfiguration orientationConfiguration,
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IndicatorsPositionsBehaviour ipBehaviour) : base(view, operation)
        {
            _chiliChaseService = chiliChaseService;
            _flowCoordinator = flowCoordinator;
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
            _toastShower = toastShower;
            _chiliChaseClientEvents = chiliChaseClientEvents;
            _qualifyingBetService = qualifyingBetService;
            _orientationConfiguration = orientationConfiguration;
            _panelTooltipBehaviour = panelTooltipBehaviour;
            _ipBehaviour = ipBehaviour;
            _panelTooltipBehaviour.RegisterPanel(this);
        }

        protected override void OnInitialize()
        {
            // A direct cast, so a game view that is not a BaseSlotGame throws here before anything
            // else is set up.
            _slotGame = (BaseSlotGame) Operation.GameView;
            _slotSession = _slotGame.SlotServiceContainer.GetService<SlotSession>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            // In the disabled branch _qbBehavior stays null; UpdateView, which needs it through
            // GetModesStateId, is only subscribed in the enabled branch.
            if (!_chiliChaseService.Enabled) {
                View.Hidden = true;
            } else {
                SetupEventHandler(act => View.InfoBtnClicked += act, act => View.InfoBtnClicked -= act, InfoBtnClicked);
                _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
                
                _ipBehaviour.Init(Operation, View, this);
                
                View.Updated += UpdateView;
                // The first draw runs on the game's context so that nodes are touched from the
                // same context as later updates.
                ContextMarshaller.Marshal(View.Game, () => {
                    UpdateView();
                    UpdateProgress();
                });
            }
        }

        private Task InfoBtnClicked() {
            _chiliChaseClientEvents.SlotPanel(SlotPanelEventValue.Clicked);
            return _flowCoordinator.ExecuteFlow(new FlowDescription("chili_chase_info",
                new FlowActionDescription("chili_chase_info")));
        }

        protected override void OnStop() {
            _qbBehavior?.Dispose();
            _ipBehaviour?.Dispose();
            View.Updated -= UpdateView;
            _panelTooltipBehaviour.RemovePanelRegistration(this);
            base.OnStop();
        }

        private void UpdateView() {
            var timeToEnd = _chiliChaseService.TimeToEnd;
            var state = _chiliChaseService.State;
            // A missing challenge type or a slot in the all-features-disabled group hides the
            // panel and skips every update below, including the toast and the progress.
            if (state?.CurrentChallengeType == null || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId)) {
                View.Hidden = true;
            } else {
                View.Modes.SendEvent(GetModesStateId(state.CurrentChallengeType));
                View.FindAllById<TextRendererNode>("TimerTxt").DoForEach(t => t.Text = timeToEnd.FormatFeatureTimer());
                View.Modes.FindAllById<BitmapTextNode>("RoundTxt").DoForEach(t => t.Text = NumberFormatter.Format(state.RoundNumber.GetValueOrDefault()));
                View.Modes.FindAllById<BitmapTextNode>("ChiliChaseWinTxt").DoForEach(t => t.Text = NumberFormatter.FormatCoinsShort(state.RoundPrize.GetValueOrDefault()));

                if (_tooltipsEnabled && !_beforeEndToastShown) {
                    // With the default 10-minute threshold and 6 minutes left, the duration is
                    // min(max(4000, 360000), 3600000) = 360000 ms; with 2 seconds left the 4000 ms
                    // floor applies.
                    if (timeToEnd.TotalMinutes < _clientProperties.Get("chiliChase.beforeEndToastMinutes", 10)) {
                        _beforeEndToastShown = true;
                        _chiliChaseClientEvents.BeforeEndToast();
                        _toastShower.QueryToast(new ChiliChaseAboutToEndToast(View,
                            (int) Math.Min(Math.Max(4000d, timeToEnd.TotalMilliseconds), _clientProperties.Get("chiliChase.beforeEndToastDuration", 3600000))));
                    }
                }

                View.Hidden = false;
                // Portrait checks IsInFreeSpinsOrBonusPopup and landscape checks
                // IsFreeSpinsOrBonusPopup. In both, the panel animates out from default or
                // show_anim and back in from hide_anim, and the Hidden or Displayed event fires
                // only on that transition, not on every update.
                if (_orientationConfiguration.IsPortrait) {
                    if (Operation.IsInFreeSpinsOrBonusPopup()) {
                        if (View.PopupStates.AnyActiveState("default") || View.PopupStates.AnyActiveState("show_anim")) {
                            _chiliChaseClientEvents.SlotPanel(SlotPanelEventValue.Hidden);
                            View.PopupStates_hide_anim_Sync();
                        }
                    } else {
                        if (View.PopupStates.AnyActiveState("hide_anim")) {
                            _chiliChaseClientEvents.SlotPanel(SlotPanelEventValue.Displayed);
                            View.PopupStates_show_anim_Sync();
                        }
                    }
                } else {
                    if (Operation.IsFreeSpinsOrBonusPopup()) {
                        if (View.PopupStates.AnyActiveState("default") || View.PopupStates.AnyActiveState("show_anim")) {
                            _chiliChaseClientEvents.SlotPanel(SlotPanelEventValue.Hidden);
                            View.PopupStates_hide_anim_Sync();
                        }
                    } else {
                        if (View.PopupStates.AnyActiveState("hide_anim")) {
                            _chiliChaseClientEvents.SlotPanel(SlotPanelEventValue.Displayed);
                            View.PopupStates_show_anim_Sync();
                        }
                    }
                }

                // While an earlier animation is still running, this update's progress is skipped;
                // PostProcessSpinPause later draws the current value without animation.
                if (_progressAnimation == null || _progressAnimation.IsCompleted) {
                    _progressAnimation = UpdateProgress(true, state.CurrentChallengeType, state.RoundNumber.GetValueOrDefault(), state.GetProgressPercent());
                }
            }
        }

        private string GetModesStateId(string stateCurrentChallengeType) {
            // Appends "_dis" when the current bet is not qualifying, so the same challenge maps to
            // a separate disabled mode state.
            return stateCurrentChallengeType.ChallengeTypeToUiConstant() + (_qbBehavior.BetIsNotQb() ? "_dis": "");
        }

        private async Task UpdateProgress(bool anim, string currentChallengeType, int round, double progressPercent) {
            void DisplayProgressLocal(float val) {
                DisplayProgress(currentChallengeType, val);
            }

            // For example, last drawn round 3 at 0.4 and now round 3 at 0.6 animates. Round 4, or
            // a drop from 0.4 to 0.3, is drawn instantly.
            if (round != _lastRound || _lastPercent >= progressPercent) {
                anim = false;
            }

            if (!anim) {
                DisplayProgress(currentChallengeType, progressPercent);
            } else {
                await SwitchContext.To(View.Game);

                // Returning here leaves _lastRound and _lastPercent unchanged, so the next call
                // still compares against the older values.
                if (Operation.IsCompleted || (_orientationConfiguration.IsPortrait && Operation.IsInFreeSpinsOrBonusPopup())) {
                    return;
                }

                // Combines the challenge's UI constant with min_bet, def_bet or max_bet, so the
                // fly animation varies with the bet against the default bet.
                var animConstant = $"{currentChallengeType.ChallengeTypeToUiConstant()}_{GetBetAnimConstant()}";

                var pepperAnim = _viewFactory.CreateView<ChiliPepperAnim>();
                // The largest draw order puts the pepper above every sibling in the game view.
                pepperAnim.DrawOrder = int.MaxValue;

                var holder = GetAnimHolder(currentChallengeType);
                Operation.GameView.AddChild(pepperAnim);

                var flyAnim = pepperAnim.Modes.StateMachine.GetChildState(animConstant).EnterAction;
                // The fly lasts as long as the mode's enter action when that is an interval
                // action; otherwise the duration passed is 0.
                var duration = flyAnim is AbstractIntervalAction intervalAction ? intervalAction.Duration : 0;
                // The flight starts at the centre of TotalWinHolder, or at the zero vector when
                // that node is not found, and ends at the holder's world position.
                var flyPart = CoinAnimator.PrepareCoinFlyAction(pepperAnim, GetSpinPosition(), holder.TransformModel.WorldPosition, duration);
                // Linear interpolation between the last drawn and the new percent: from 0.2 to
                // 0.5, amount 0.5 gives 0.35.
                var progressPart = new InterpolateIntervalAction<float>
                {
                    StartValue = (float) _lastPercent, EndValue = (float)progressPercent,
                    Duration = 500,
                    InterpolateFunction = (start, end, amount) => start + ((end - start) * amount)
                };
                progressPart.ValueChange += DisplayProgressLocal;

                _actionActivator = _actionActivator ?? new ActionActivator(View.Game);

                var completion = new TaskCompletionSource<bool>();
                // The final FuncIntervalAction completes the source, so awaiting it waits for both
                // the fly and the bar fill.
                _actionActivator.Action = new SequenceIntervalAction(flyPart, progressPart, new FuncIntervalAction(() => {
                    completion.SetResult(true);
                }));

                pepperAnim.Modes.SendEvent(animConstant);
                _actionActivator.Start();
                // ConfigureAwait(false) lets the continuation run anywhere, which is why the
                // context is switched back before touching the game view.
                await completion.Task.ConfigureAwait(false);
                
                await SwitchContext.To(View.Game);

                // If the operation completed meanwhile, the method returns before removing the
                // pepper and before recording the drawn round and percent.
                if(Operation.IsCompleted) {
                    return;
                }
                Operation.GameView.RemoveChild(pepperAnim);
            }

            _lastRound = round;
            _lastPercent = progressPercent;
        }

        private string GetBetAnimConstant() {
            // The bet is below, equal to (within double.Epsilon) or above the session default;
            // anything not below or equal counts as max_bet.
            if (_slotSession.CurrentBet.Bet < _slotSession.DefaultBet) {
                return "min_bet";
            } else if (Math.Abs(_slotSession.CurrentBet.Bet - _slotSession.DefaultBet) < double.Epsilon) {
                return "def_bet";
            } else return "max_bet";
        }

        private Vector2D GetSpinPosition() {
            var result = Operation.GameView?.FindById("TotalWinHolder");
            return result?.GetNodeCenter() ?? Vector2D.Zero;
        }

        private Node GetChiliStatesNode() {
            return View.ChiliToast;
        }
        
        /// <summary>
        /// A challenge type equal to Hot's description gets the hot holder; any type not matched
        /// earlier gets the mild holder.
        /// </summary>
        private Node GetAnimHolder(string currentChallengeType) {
            if (currentChallengeType == ChiliChallengeType.Hot.GetDescription()) {
                return View.HotProgressHolder;
            } else if (currentChallengeType == ChiliChallengeType.Hot.GetDescription()) {
                return View.MediumProgressHolder;
            } else return View.MildProgressHolder;
        }
        
        /// <summary>
        /// Sets the matching progress control and re-sends the mode state, so the qualifying-bet
        /// suffix stays current; an unmatched type draws nothing.
        /// </summary>
        private void DisplayProgress(string currentChallengeType, double progressPercent) {
            if (currentChallengeType == ChiliChallengeType.Hot.GetDescription()) {
                View.HotProgress.Numeric.SetValues(0, (float) progressPercent, 1);
                View.Modes.SendEvent(GetModesStateId(currentChallengeType));
            } else if (currentChallengeType == ChiliChallengeType.Hot.GetDescription()) {
                View.MediumProgress.Numeric.SetValues(0, (float) progressPercent, 1); 
                View.Modes.SendEvent(GetModesStateId(currentChallengeType));
            } else if (currentChallengeType == ChiliChallengeType.Mild.GetDescription()) {
                View.MildProgress.Numeric.SetValues(0, (float) progressPercent, 1);
                View.Modes.SendEvent(GetModesStateId(currentChallengeType));
            }
        }

        /// <summary>
        /// Used only for the initial draw; it quietly does nothing when the service is disabled or
        /// no challenge is running, and its task is not awaited.
        /// </summary>
        private void UpdateProgress() {
            if (!_chiliChaseService.Enabled) {
                return;
            }
            var state = _chiliChaseService.State;
            if (state?.CurrentChallengeType == null) {
                return;
            }
            UpdateProgress(false, state.CurrentChallengeType, state.RoundNumber.GetValueOrDefault(), state.GetProgressPercent()).ConfigureAwait(false);
        }

        #region ISpinPauseProcessor Members

        public bool IsUiBlocking { get; private set; }

        public bool IsInterrupting => false;

        public async Task<bool> ProcessSpinPause() {
            var state = _chiliChaseService.State;
            // Blocks the UI only when a challenge is active and the round progress has reached its
            // goal; missing values count as 0.
            IsUiBlocking = _chiliChaseService.State?.CurrentChallengeType != null && state.RoundProgress.GetValueOrDefault() >= state.RoundGoal.GetValueOrDefault();
            return IsEnabled();
        }

        /// <summary>
        /// Both flags are ignored; the same post-pause task is returned in every case.
        /// </summary>
        public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot) {
            return PostProcessSpinPause;
        }

        private async Task PostProcessSpinPause() {
            var state = _chiliChaseService.State;
            if (state?.CurrentChallengeType == null) {
                return;
            }
            // Waits only for an animation still running; a finished, cancelled or faulted one is
            // skipped so it cannot throw here.
            if (_progressAnimation is { IsCompleted: false, IsCanceled: false, IsFaulted: false }) {
                await _progressAnimation.ConfigureAwait(false);
            }
            
            // The goal check uses the state read before the await above.
            if (state.RoundProgress.GetValueOrDefault() >= state.RoundGoal.GetValueOrDefault()) {
                await _flowCoordinator.ExecuteFlow(new FlowDescription("reward_chili_chase", new FlowActionDescription("reward_chili_chase"))).ConfigureAwait(false);
            }

            ContextMarshaller.Marshal(View.Game, UpdateView);

            
            await SwitchContext.To(View.Game);
            // The state is read again after the reward flow and the redraw; only a null state
            // skips the final instant redraw of progress.
            state = _chiliChaseService.State;
            if (state != null) {
                await UpdateProgress(false, state.CurrentChallengeType, state.RoundNumber.GetValueOrDefault(), state.GetProgressPercent()).ConfigureAwait(false);
            }
        }

        #endregion

        #region QB

        /// <summary>
        /// Requires the service to be active, not merely enabled, and the slot to be outside the
        /// all-features-disabled group.
        /// </summary>
        public bool IsEnabled() {
            return _chiliChaseService.IsActive && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
        }

        public string QbFeatureName => QualifyingBetFeatures.ChiliChase.GetDescription();

        public bool QbInCoins => true;

        /// <summary>
        /// The qualifying bet is reported in coins with a multiplier of 0, and the amount itself
        /// comes from GetQb.
        /// </summary>
        public double GetQbMultiplier() => 0;

        public double GetQb() {
            // Returns 0 when there is no state, which SetTotalQb below cannot change.
            return _chiliChaseService.State?.TotalQualifyBet ?? 0;
        }

        public bool IsBetToastsNeeded() {
            return IsEnabled() &&_clientProperties.Get("chiliChase.betToastsEnabled", true);
        }

        /// <summary>
        /// Both toast intervals default to 5 spins when the client property is absent.
        /// </summary>
        public int UnqualifiedBetToastInterval => _clientProperties.Get("chiliChase.unqualifiedBetToastSpinInterval", 5);
        public int NotMaxBetToastInterval => _clientProperties.Get("chiliChase.betToastSpinInterval", 5);

        public void ShowUnqualifiedBetToast() {
            _chiliChaseClientEvents.BetToast();
            ShowBetToast("minBet");
        }

        public void ShowNotMaxBetToast() {
            _chiliChaseClientEvents.BetToast();
            ShowBetToast("maxBet");
        }

        /// <summary>
        /// The show callback sets the avatar to the current challenge and the text to the given
        /// state. The hide callback sends tooltip_hide only while tooltip_show is active, so a
        /// tooltip that never appeared is not hidden twice.
        /// </summary>
        private void ShowBetToast(string textState) {
            ShowTooltip(() => {
                    var node = GetChiliStatesNode();
                    if (node != null) {
                        node.FindById("avatarStates").SendEvent(_chiliChaseService?.State?.CurrentChallengeType.ChallengeTypeToUiConstant());
                        node.FindById("tooltipTxt").SendEvent(textState);
                        node?.SendEvent("tooltip_show");
                    }
                }, () => {
                    var node = GetChiliStatesNode();
                    if (node != null && node.AnyActiveState("tooltip_show")) {
                        node?.SendEvent("tooltip_hide");
                    }
                });
        }

        private void ShowTooltip(Action show, Action hide) {
            // Hands the callbacks to the slot's shared tooltip queue instead of running them
            // directly, so the queue decides when each runs.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, hide, 4000, 2000));
        }

        public void DisableIndicator() { }

        public void EnableIndicator() { }

        public void SetTotalQb(double qb) {
            // Without a state the value is dropped; there is nothing to store it on until the
            // service provides one.
            if (_chiliChaseService.State != null) {
                _chiliChaseService.State.TotalQualifyBet = qb;
            }
        }

        public Task RefreshQb() {
            // Completes at once; this panel keeps no qualifying-bet data to reload.
            return Task.FromResult(VoidType.Value);
        }

        #endregion

        public string FeatureName => "ChiliChase";
        /// <summary>
        /// Where the indicator-position behaviour places this panel unless told otherwise.
        /// </summary>
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleRight;

        public void EnableTooltips() {
            _tooltipsEnabled = true;
        }

        public void DisableTooltips() {
            _tooltipsEnabled = false;
        }
    }
}
