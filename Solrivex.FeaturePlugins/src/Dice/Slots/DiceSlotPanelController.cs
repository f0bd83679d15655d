/*
 * Runs the dice feature panel inside a slot game. It reacts to progress pushed by the feature
 * manager, to game state machine transitions and to per-frame timers. Initialization subscribes to
 * the manager, the arrow button and a set of slot states, and stop removes the state subscriptions
 * one by one in the same pattern. Each progress update builds a sequence of actions (collect
 * fly-in, bar fills, win animations, counter updates) and runs it on an action activator. A task
 * completion source makes each update wait until the previous sequence has ended. The controller
 * also acts as qualifying-bet support and as a tooltip source for start, end-soon, booster and
 * raise-bet tooltips.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.FeaturePlugins.Dice.UI;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Features.TooltipQueue;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Network.Api.Icedice.Dto;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.Slots
{
    /// <summary>
    /// Acts both as the panel's controller and as the object handed to the indicator position,
    /// collapse and qualifying-bet helpers, which call back into its public members.
    /// </summary>
    public class DiceSlotPanelController :
        DicePanelBaseController<GameOperation, DiceSlotsPanel>,
        IIndicatorsPositionsSupport,
        IFeatureNameHolder,
        IIndicatorCollapseBehavior,
        IQualifyingBetSupport
    {
        private readonly IIndicatorCollapseManager _indicatorCollapseManager;
        private readonly IViewFactory _viewFactory;
        private readonly IQualifyingBetService _qualifyingBetService;
        private readonly IndicatorsPositionsBehaviour _indicatorsPositionsBehaviour;
        private readonly IExtendedTooltipQueue _extendedTooltipQueue;
        private readonly IStoredProperties _storedProperties;

        /// <summary>
        /// Set in OnInitializeAsync by casting the operation's game view. The state machine is
        /// taken from this game's service container, so both stay null until initialization has
        /// run.
        /// </summary>
        private BaseSlotGame _slotGame;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Non-null while a progress sequence is running. A new ProgressReceived awaits it, and the
        /// sequence's end action clears and completes it.
        /// </summary>
        private TaskCompletionSource<bool> _taskCompletion;
        /// <summary>
        /// Drives the current progress sequence. It is replaced for each sequence, and the
        /// sequence's own end action stops and clears it.
        /// </summary>
        private ActionActivator _actionActivator;
        private QualifyingBetBehavior _qbBehavior;

        /// <summary>
        /// Threshold in minutes for the end-soon tooltip, read from client properties with a
        /// default of 10.
        /// </summary>
        private double _soonEndTimeMinutes;
        /// <summary>
        /// Campaign id for which the start tooltip was last shown. It is persisted under
        /// "dice.startTooltipCampaignId" and read back here, and is -1 when nothing is stored.
        /// </summary>
        private long _startTooltipShownCampaign;
        /// <summary>
        /// Campaign id for which the end-soon tooltip was shown. It is kept only in memory and
        /// starts at 0, so each new controller instance can show that tooltip again.
        /// </summary>
        private long _endTooltipShownCompaign;

        public DiceSlotPanelController(
            DiceSlotsPanel view,
            GameOperation operation,
            IDiceClientEvents clientEvents,
            IFlowCoordinator flowCoordinator,
            IDiceManager featureManager,
            IAppState appState,
            IIndicatorCollapseManager indicatorCollapseManager,
            IBalanceIndicatorPresenter balanceIndicatorPresenter,
            IViewFactory viewFactory,
            IQualifyingBetService qualifyingBetService,
            IClientProperties clientProperties,
            IndicatorsPositionsBehaviour indicatorsPositionsBehaviour,
            IExtendedTooltipQueue extendedTooltipQueue,
            IStoredProperties storedProperties) : base(view, operation, clientEvents, flowCoordinator, featureManager, appState, balanceIndicatorPresenter, clientProperties)
        {
            _indicatorCollapseManager = indicatorCollapseManager;
            _viewFactory = viewFactory;
            _qualifyingBetService = qualifyingBetService;
            _extendedTooltipQueue = extendedTooltipQueue;
            _storedProperties = storedProperties;
            _indicatorsPositionsBehaviour = indicatorsPositionsBehaviour;

            _soonEndTimeMinutes = clientProperties.Get<double>("features.dice.soonEndTooltipEndTime", 10d);
            _startTooltipShownCampaign = _storedProperties.GetClientProperty<long>("dice.startTooltipCampaignId", -1);
        }

        /// <summary>
        /// Subscribes to progress and arrow clicks through base helpers that take both the add and
        /// the remove delegate. The game view must be a BaseSlotGame, or the cast below throws.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            SetupEventHandler<DiceReceivedArgs>(act => _featureManager.ProgressReceived += act,
                act => _featureManager.ProgressReceived -= act, ProgressReceived);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act,
                CollapseRestoreClicked);


            // The slot game has to be resolved before the state machine, because the machine is
            // fetched from its service container.
            _slotGame = (BaseSlotGame)Operation.GameView;
            _indicatorsPositionsBehaviour.Init(Operation, View, this);
            _indicatorCollapseManager.TryToCollapseIndicator(this);
            _extendedTooltipQueue.RegisterView(View);
            _gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Leaving the Stop state drives the start tooltip in SlotStopped.
            _gameStateMachine.Stop.Exited += SlotStopped;

            InitializeQb();

            // Entering a free-spins, scatter or bonus state may hide the panel, and entering idle,
            // auto or regular spins may bring it back. OnStop removes exactly these handlers, so
            // any handler added here needs a matching removal there.
            _gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered += HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered += HideViewIfNeeded;

            _gameStateMachine.Idle.Entered += ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
        }

        /// <summary>
        /// Uses _gameStateMachine without a null check, so it relies on OnInitializeAsync having
        /// already set it.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            _gameStateMachine.Stop.Exited -= SlotStopped;

            _gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
            _gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
            _gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
            _gameStateMachine.Bonus.Entered -= HideViewIfNeeded;

            _gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
            _gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
            _gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;

            _extendedTooltipQueue.UnregisterView(View);
            _indicatorsPositionsBehaviour?.Dispose();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Runs only after initialization. Each frame inside the window also records the
            // campaign as start-shown, so SlotStopped shows no start tooltip once fewer than
            // _soonEndTimeMinutes remain. With the default of 10, a campaign at 9 minutes left
            // shows the end-soon tooltip once; later frames find _endTooltipShownCompaign already
            // equal and skip it.
            if (_featureManager.TimeToEnd.TotalMinutes < _soonEndTimeMinutes && IsInitialized)
            {
                // A missing state maps to campaign -1, so both comparisons still use a fixed
                // value.
                long campaign = _featureManager.State?.CampaignId ?? -1;
                _startTooltipShownCampaign = campaign;

                if (_endTooltipShownCompaign != campaign)
                {
                    _endTooltipShownCompaign = campaign;
                    _extendedTooltipQueue.ShowTooltip("Dice.endSoonTooltip", 4000f, null, null);
                }
            }

            // While a booster timer runs, the panel shows its countdown and the double-charge type
            // state. Otherwise it falls back to the normal type state.
            TimeSpan timeToDoubleChargeEnd = _featureManager.TimeToBoosterEnd;
            if (timeToDoubleChargeEnd > TimeSpan.Zero)
            {
                View.TimerDCtext.Text = TimeUtils.FormatFeatureTimer(timeToDoubleChargeEnd);
                View.IndicatorTypeStates.SendEventIfNeeded(View.TypeGameDoubleState);

                // HasNewBooster is cleared before showing, so the tooltip appears once per new
                // booster. Minutes are truncated: 7 min 59 s shows 7.
                if (_featureManager.HasNewBooster)
                {
                    _featureManager.HasNewBooster = false;
                    int boosterMinutesLeft = (int)timeToDoubleChargeEnd.TotalMinutes;
                    _extendedTooltipQueue.ShowTooltip("Dice.boosterActiveTooltip", 4000f, boosterMinutesLeft, null);
                }
            }
            else
            {
                View.IndicatorTypeStates.SendEventIfNeeded(View.TypeGameState);
            }
        }

        /// <summary>
        /// Brings the panel back only outside free spins or bonus and only when the indicator is
        /// enabled. The IsHidden check makes repeated state entries harmless.
        /// </summary>
        private void ShowViewIfNeeded()
        {
            if (IsFreeSpinsOrBonus() || !IsEnabled()) return;
            if (View.IsHidden) View.ShowAfterFsOrBonus();
        }

        /// <summary>
        /// Hides only when the game is in free spins or bonus and the indicator is enabled, so this
        /// path never hides a disabled indicator.
        /// </summary>
        private void HideViewIfNeeded()
        {
            if (!(IsFreeSpinsOrBonus() && IsEnabled())) return;
            if (!View.IsHidden) View.HideOnFsOrBonus();
        }

        /// <summary>
        /// Returns early when the feature is off, which leaves _qbBehavior null. Otherwise it
        /// builds the behavior with this controller as its support object. The indicator starts
        /// disabled or enabled depending on whether the current bet qualifies.
        /// </summary>
        private void InitializeQb()
        {
            if (!_featureManager.Enabled) return;

            _qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
            if (_qbBehavior.BetIsNotQb())
            {
                DisableIndicator();
            }
            else
            {
                EnableIndicator();
            }
        }

        /// <summary>
        /// Enabled means the base class does not treat the indicator as hidden for the current
        /// manager state, which may be null.
        /// </summary>
        public bool IsEnabled()
        {
            IceDiceStateDTO diceState = _featureManager.State;
            return !IsIndicatorHidden(diceState);
        }

        public string QbFeatureName => string.Empty;

        public bool QbInCoins => true;

        /// <summary>
        /// Reads the qualifying-bet total from the manager state and returns 0 when there is no
        /// state.
        /// </summary>
        public double GetQb()
        {
            IceDiceStateDTO diceState = _featureManager.State;
            return diceState?.TotalQualifyBet ?? default(double);
        }

        public double GetQbMultiplier() => 0;

        public bool IsBetToastsNeeded() => IsEnabled();

        public int UnqualifiedBetToastInterval { get; }

        public int NotMaxBetToastInterval { get; }

        public void ShowUnqualifiedBetToast() => _extendedTooltipQueue.ShowTooltip("Dice.raiseBetTooltip", 4000f, null, null);

        public void ShowNotMaxBetToast()
        {
        }

        public void DisableIndicator() => View.panelBtn_dis();

        public void EnableIndicator() => View.panelBtn_up();

        /// <summary>
        /// Writes into the manager's shared state, so GetQb returns the new total afterwards. The
        /// call is ignored when no state exists.
        /// </summary>
        public void SetTotalQb(double qb)
        {
            if (_featureManager.State == null) return;
            _featureManager.State.TotalQualifyBet = qb;
        }

        public async Task RefreshQb()
        {
            await _featureManager.UpdateQB().ConfigureAwait(false);
        }

        /// <summary>
        /// Animates one progress update. A call first waits for the previous sequence's completion
        /// source and only then creates its own, so one sequence ends before the next begins. The
        /// order is: pulse animation, collect fly-in, bar and counter animations, and finally the
        /// end action that removes the flying node and releases the next waiter.
        /// </summary>
        private async Task ProgressReceived(DiceReceivedArgs arg)
        {
            if (_taskCompletion != null) await _taskCompletion.Task.ConfigureAwait(false);
            _taskCompletion = new TaskCompletionSource<bool>();

            var flyingNode = _viewFactory.CreateView<Dice_panel_oldCollectViewBase>();
            // Attaches the node through the game's context marshaller, because after
            // ConfigureAwait(false) this code may not be running on that context.
            Pulse.ContextMarshaller.Marshal(View.Game, () => View.FlyHolder.AddChild(flyingNode));

            var abstractActions = new List<AbstractAction>();
            var pulseAnimationAction = new FuncIntervalAction(View.diceAnimStates_dice_collect_anim, true);
            abstractActions.Add(pulseAnimationAction);

            // IsBooster is copied to a local so the lazy action's factory can pick the gold or the
            // purple collect state.
            bool isBooster = arg.IsBooster;
            var collectibleFlyingAction = new LazyAction(() =>
            {
                string isBoosterState = isBooster ? flyingNode.CollectGoldState : flyingNode.CollectPurpleState;
                var sendingTask = flyingNode.Modes.SendEventAndWait(isBoosterState, true);
                var awaitableAction = new AwaitableAction(sendingTask);
                return awaitableAction;
            });
            abstractActions.Add(collectibleFlyingAction);

            List<AbstractAction> animationActions = CreateAnimationActions(arg);
            abstractActions.AddRange(animationActions);

            FuncIntervalAction endAction = CreateEndAction(flyingNode);
            abstractActions.Add(endAction);

            // Stops any activator still held before replacing it, so only one sequence is driven
            // from this field.
            _actionActivator?.Stop();
            _actionActivator = new ActionActivator(View.Game);
            _actionActivator.Action = new SequenceAction(abstractActions);

            _actionActivator.Start();
        }

        private FuncIntervalAction CreateEndAction(Dice_panel_oldCollectViewBase flyingNode)
        {
            var endAction = new FuncIntervalAction(() =>
            {
                // The end action disposes the flying node. It then clears the activator and
                // releases any waiting ProgressReceived call.
                Pulse.ContextMarshaller.Marshal(View.Game, () => View.FlyHolder.RemoveChild(flyingNode, ComponentRemoveMode.Dispose));
                // The field is cleared before completion on purpose. TrySetResult can resume a
                // waiting ProgressReceived inline, and that call assigns a fresh completion
                // source, which a clear done afterwards would wipe out.
                var completion = _taskCompletion;
                _taskCompletion = null;
                _actionActivator?.Stop();
                _actionActivator = null;
                completion?.TrySetResult(true);
            }, true);
            return endAction;
        }

        private List<AbstractAction> CreateAnimationActions(DiceReceivedArgs arg)
        {
            var abstractActions = new List<AbstractAction>();

            // When the dice count rose, the bar fills once per gained step and then to the new
            // fraction. Otherwise it moves directly from the old fraction to the new one: for
            // example, 30 of 100 to 60 of 100 animates 0.3 to 0.6.
            if (arg.CurrentDices > arg.PreviousDices)
            {
                List<AbstractAction> collectingDiceActions = CreateProgressAnimations(arg);
                abstractActions.AddRange(collectingDiceActions);
            }
            else
            {
                var from = (float)(arg.PreviousProgress / arg.PreviousGoal);
                var to = (float)(arg.CurrentProgress / arg.CurrentGoal);
                InterpolateIntervalAction<float> progressAction = CreateProgressAction(from, to);
                abstractActions.Add(progressAction);
            }

            return abstractActions;
        }

        /// <summary>
        /// Each loop pass fills the bar from currentProgress to full, plays the win or double-win
        /// animation, then sets the counter to the new dice total. Only the first pass starts from
        /// the previous fraction; later passes start from 0. Example with no booster, 30 of 100 and
        /// dice going from 3 to 5: pass one fills 0.3 to 1 and shows 4, pass two fills 0 to 1 and
        /// shows 5, and a final fill runs from 0 to the current fraction.
        /// </summary>
        private List<AbstractAction> CreateProgressAnimations(DiceReceivedArgs arg)
        {
            var abstractActions = new List<AbstractAction>();
            var currentProgress = (float)(arg.PreviousProgress / arg.PreviousGoal);
            var currentGoal = 1f;
            // A booster counts two dice per pass, so going from 3 to 5 with a booster is one pass
            // that shows 5.
            int increaseStep = arg.IsBooster ? 2 : 1;

            for (int i = arg.PreviousDices; i < arg.CurrentDices; i += increaseStep)
            {
                InterpolateIntervalAction<float> progressAction = CreateProgressAction(currentProgress, currentGoal);
                abstractActions.Add(progressAction);

                var winAction = new LazyAction(() =>
                {
                    string winAnimState = arg.IsBooster ? View.WinDoubleAnimState : View.WinAnimState;
                    var playWinAnimTask = View.WinStates.SendEventAndWait(winAnimState, true);
                    var awaitableAction = new AwaitableAction(playWinAnimTask);
                    return awaitableAction;
                });
                abstractActions.Add(winAction);

                // Copies the total into a local for each pass. Each deferred counter update then
                // shows its own value, not the loop variable's final one.
                int attempts = i + increaseStep;
                var updateBalanceIndicator = new FuncIntervalAction(() =>
                {
                    View.Value.Text = NumberFormatter.FormatCoinsShortRoundDown(attempts);
                    _balanceIndicatorPresenter.ChangeBalanceIndicatorState(View.Indicator, attempts, false);
                }, true);
                abstractActions.Add(updateBalanceIndicator);

                currentProgress = 0;
            }

            currentProgress = 0;
            currentGoal = (float)(arg.CurrentProgress / arg.CurrentGoal);

            InterpolateIntervalAction<float> last = CreateProgressAction(currentProgress, currentGoal);
            abstractActions.Add(last);

            return abstractActions;
        }

        /// <summary>
        /// Every bar move uses a duration of 300 and linear interpolation. Each interpolated value
        /// is written straight into the panel's progress numeric.
        /// </summary>
        private InterpolateIntervalAction<float> CreateProgressAction(float startValue, float endValue)
        {
            InterpolateIntervalAction<float> progressAction = new InterpolateIntervalAction<float>
            {
                StartValue = startValue,
                EndValue = endValue,
                Duration = 300,
                InterpolateFunction = MathHelper.LinearInterpolation
            };
            progressAction.ValueChange += val => View.IndicatorProgress.Numeric.Value = val;
            return progressAction;
        }

        /// <summary>
        /// Toggles the panel on the game's context. From the default or maximized state it
        /// minimizes; from any other state, including the bonus maximize state, it maximizes.
        /// </summary>
        private void CollapseRestoreClicked()
        {
            Pulse.ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                if (View.CollapsePanelStates.AnyActiveState(View.DefaultState) || View.CollapsePanelStates.AnyActiveState(View.MaximizeState))
                {
                    View.Minimize();
                }
                else
                {
                    View.Maximize();
                }
            });
        }

        public string FeatureName => "Dice";

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.TopRight;

        public BaseSlotGame SlotGame => _slotGame;
        public string ClientPropertyFeatureName => "dice";

        /// <summary>
        /// Unlike the arrow toggle, this also minimizes from the bonus maximize state, and it never
        /// expands the panel.
        /// </summary>
        public void CollapseIndicator()
        {
            if (View.CollapsePanelStates.AnyActiveState(View.DefaultState) ||
                View.CollapsePanelStates.AnyActiveState(View.MaximizeState) ||
                View.CollapsePanelStates.AnyActiveState(View.MaximizeBonusState)) View.Minimize();
        }

        /// <summary>
        /// After each spin stops outside free spins or bonus, shows the start tooltip once per
        /// campaign. The id is saved as a user property before the tooltip shows, so a later
        /// controller reads it in its constructor and does not repeat it.
        /// </summary>
        private void SlotStopped()
        {
            if (IsFreeSpinsOrBonus()) return;

            long campaign = _featureManager.State?.CampaignId ?? -1;
            if (_startTooltipShownCampaign == campaign) return;
            _startTooltipShownCampaign = campaign;
            string campaignId = _startTooltipShownCampaign.ToString();
            _storedProperties.SavePropertySafe("dice.startTooltipCampaignId", campaignId, BelongsTo.User);
            _extendedTooltipQueue.ShowTooltip("Dice.startTooltip", 4000f, null, null);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when the operation reports free spins,
        /// bonus or their popup. It is also true when the current response is free spins with event
        /// "finished" and none of the listed idle, spin or request states is active.
        /// </summary>
        private bool IsFreeSpinsOrBonus() =>
            Operation.IsFreeSpinsOrBonus() || Operation.IsFreeSpinsOrBonusPopup() ||
            _gameStateMachine.CurrentResponse.IsFreeSpins
            && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"
            && !_gameStateMachine.RootState.AnyActiveState("idle")
            && !_gameStateMachine.RootState.AnyActiveState("regularSpin")
            && !_gameStateMachine.RootState.AnyActiveState("AutoSpin")
            && !_gameStateMachine.RootState.AnyActiveState("accelerate")
            && !_gameStateMachine.RootState.AnyActiveState("makeRequest")
            && !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete")
            && !_gameStateMachine.RootState.AnyActiveState("waitRequest");

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceSlotPanelController>();
    }
}
