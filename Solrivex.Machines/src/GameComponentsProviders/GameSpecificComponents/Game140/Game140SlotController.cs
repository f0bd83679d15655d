/*
 * Adds this game's presentation steps to the shared slot state machine: on init, on the free-spins
 * start and end popups, on reel stop, at the end of free spins and before the acceleration wait.
 * Each step reads the special-symbol groups of the current server response by marker strings and
 * builds chained actions that drive the panel, transform and collect providers. Some state carries
 * across the actions of one spin: the collected jackpot win, the count of added free spins and the
 * anticipation flag. The actions set this state as they play, and FinishSpin and SetPanelOnEndFS
 * reset it. While the controller is initialized, win updates from the collect provider are passed
 * on to the panel prize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.CollectProvider;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Panel;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140
{
    public class Game140SlotController : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Running sum of jackpot wins added during free spins by BuildJackpotCollection. It is set
        /// back to 0 by FinishSpin and SetPanelOnEndFS.
        /// </summary>
        public double CurrentCollectedWin => _currentCollectedWin;
        /// <summary>
        /// Set true when a panel collection starts and cleared at the start of FinishSpin.
        /// DisableAnticipation resets the panel's anticipation only while this is true.
        /// </summary>
        public bool _isAnticipationStarted = false;

        private readonly IGame140CollectProvider _collectProvider;
        private readonly ServiceContainer _container;
        private readonly IGame140PanelController _panelController;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IGame140TransformProvider _transformProvider;

        private ITotalWinController _totalWinController;
        private ITotalBetControllerProvider _totalBetControllerProvider;
        
        private IFadeReelsProvider _fadeReelsProvider;
        
        /// <summary>
        /// Reused for every win-updated event. It is stopped before it gets a new action, so only
        /// the latest prize increment plays. FinishSpin stops it at the end of a spin.
        /// </summary>
        private ActionActivator _prizeActionActivator;
        /// <summary>
        /// Runs DisableAnticipation after the base-game JP collections finish. It plays on its own,
        /// outside the Stop state's sequence, so the stop handling does not wait for its delay.
        /// </summary>
        private ActionActivator _anticipationTrigger;
        private readonly IGame140JackpotInterface _jackPotPopupProvider;

        private double _currentCollectedWin = 0;
        /// <summary>
        /// Extra free spins granted so far in the current spin by BuildExtraFsCollectAction. It
        /// feeds the spin count shown on the bet view and is reset together with the collected win.
        /// </summary>
        private int _countOfAddedFs;
        
        private SlotSession _slotSession;

        private readonly AfterShortWinLinesActionProvider _afterShortWinLineAction;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        public Game140SlotController(ServiceContainer container) : base(container)
        {
            // The game engine must be a MultiSceneReelsEngine or this cast throws; its position
            // helpers map between flat positions and reel/line cells.
            _reelEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            var rootSceneNode = container.GetService<ISlotGame>().GameNode;
            // Both activators run their actions on the root scene node's game.
            _prizeActionActivator = new ActionActivator(rootSceneNode.Game);
            _anticipationTrigger = new ActionActivator(rootSceneNode.Game);
            _afterShortWinLineAction = container.GetService<AfterShortWinLinesActionProvider>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _slotSession = container.GetService<SlotSession>();

            _container = container;
            _panelController = container.GetService<IGame140PanelController>();
            _transformProvider = container.GetService<IGame140TransformProvider>();
            _collectProvider = container.GetService<IGame140CollectProvider>();
            _jackPotPopupProvider = container.GetService<Game140JackPotPopupProvider>().Controller;
            _totalBetControllerProvider = container.GetService<ITotalBetControllerProvider>();
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            // Called after every service is resolved; the hooks only call into these fields later,
            // when their states are entered.
            CreateSubscription();
        }
        
        /// <summary>
        /// Resolved on first use and then cached; only actions that run during free spins use it.
        /// </summary>
        protected ITotalWinController TotalWinController => 
            _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);

        /// <summary>
        /// Each hook wraps the state's existing enter action in a SequenceAction, so the base
        /// behaviour is kept. Most game steps run after the base action. For EndFreeSpins and
        /// WaitAccelerationComplete the game step runs before it. LazyAction defers each builder
        /// until the state is entered, so the builder sees the response that is current at that
        /// moment.
        /// </summary>
        protected   void CreateSubscription() 
        {
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(OnInit));
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpins.EnterAction, new LazyAction(ShowFSTriggerAnimation));
            // Waits 300 before the panel switches to free-spins mode on the popup; the end popup
            // below uses the same delay.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new EmptyIntervalAction(300), new LazyAction(SetPanelOnStartFS));
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new EmptyIntervalAction(300), new LazyAction(SetPanelOnEndFS));
            // On stop, the base-game wild collection runs first and the free-spins feature
            // collection runs second. Each one returns a zero-length action when it does not
            // apply.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(BaseGameCollection), new LazyAction(FreeSpinsCollection));
            // Prize collection plays before the base EndFreeSpins action, so the prize reaches the
            // HUD before free spins are closed.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new LazyAction(PrizeCollection), _gameStateMachine.EndFreeSpins.EnterAction);
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(FinishSpin), _gameStateMachine.WaitAccelerationComplete.EnterAction);
        }

        public override void Initialize()
        {
            // Subscribed here and removed in Deinitialize, so panel prize updates only happen
            // between these two calls.
            _collectProvider.WinUpdatedEvent += CollectProviderOnWinUpdatedEvent;
            base.Initialize();
        }

        protected override void Deinitialize()
        {
            _collectProvider.WinUpdatedEvent -= CollectProviderOnWinUpdatedEvent;
            base.Deinitialize();
        }

        /// <summary>
        /// e is the updated win amount handed to IncrementPrize. Stopping first cancels an
        /// increment that is still playing, so a burst of events ends on the last value.
        /// </summary>
        private void CollectProviderOnWinUpdatedEvent(object sender, double e)
        {
            if (_prizeActionActivator != null)
            {
                _prizeActionActivator.Stop();
                _prizeActionActivator.Action = new LazyAction(() => _panelController.IncrementPrize(e));
                _prizeActionActivator.Start();
            }   
        }
        /// <summary>
        /// Checks every visible cell of ViewReels, indexed [reel][line], for JpH2, JpH3 or JpH4
        /// symbols. Each hit gets a non-activating panel collection, and all of them play in
        /// parallel. For example, with 5 reels and 3 lines, 15 cells are checked.
        /// </summary>
        protected AbstractAction AnticipationBaseGameCollection()
        {
            var actions = new List<AbstractAction>();
            for (var reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
            {
                for (var lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                {
                    var reelR = reelIndex;
                    var lineR = lineIndex;
                    var symbol = CurrentResponse.ViewReels[reelR][lineR];
                    switch (symbol)
                    {
                        case (int) Game140Symbols.JpH2:
                        case (int) Game140Symbols.JpH3:
                        case (int) Game140Symbols.JpH4:
                        {
                            actions.Add(PanelCollection(_reelEngine.GetPosition(reelR, lineR), symbol, false));
                            break;
                        }
                    }
                }
            }

            // With no JP symbols on screen, a zero-length action is returned and the anticipation
            // trigger is not scheduled.
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            // After every collection ends, any pending run of the trigger is ended and it restarts
            // with DisableAnticipation.
            return new SequenceAction(new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    _anticipationTrigger.End();
                    _anticipationTrigger.Action = new LazyAction(DisableAnticipation);
                    _anticipationTrigger.Start();
                }));
        }

        /// <summary>
        /// Waits, then resets the panel's anticipation. It is skipped in free spins, and also when
        /// no panel collection set the flag in this spin. The delay is 2000 with win lines at
        /// normal speed, 400 with fast spins whether or not lines won, and 1400 for a losing spin
        /// at normal speed.
        /// </summary>
        protected AbstractAction DisableAnticipation()
        {
            if (CurrentResponse.IsFreeSpins || !_isAnticipationStarted)
            {
                return new EmptyIntervalAction(0);
            }
            var actions = new List<AbstractAction>();
            int time = 400;
            if (CurrentResponse.WinLines.Any() && !_fastSpinsProvider.IsFastSpinsActive)
            {
                time = 2000;
            }
            else if (_fastSpinsProvider.IsFastSpinsActive)
            {
                time = 400;
            }
            else
            {
                time = 1400;
            }
            actions.Add(new EmptyIntervalAction(time));
            actions.Add(_panelController.ResetAnticipation());
            return new SequenceAction(actions);
        }

        protected AbstractAction BaseGameCollection()
        {
            // In free spins only the triggering spin, with event "started", collects here; later
            // free spins use FreeSpinsCollection.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);

            var wildTriggered = GetSpecialSymbolsByMarker(CurrentResponse, "wildTriggered")
                ?.FirstOrDefault();
            // With no "wildTriggered" group, or an empty position list, the code falls back to
            // collecting the JP symbols. A null Positions does not take this path, because
            // null?.Any() compares unequal to false; it ends in the zero-length action below.
            if (wildTriggered == null || wildTriggered.Positions?.Any() == false)
            {
                return AnticipationBaseGameCollection();
            }
            
            var actions = new List<AbstractAction>();
            
            if (wildTriggered.Positions != null)
                foreach (var position in wildTriggered.Positions)
                {
                    // The flat position is split into line and reel to read the symbol id from
                    // ViewReels. A null position is treated as 0.
                    var line = _reelEngine.GetLineByPosition(position.GetValueOrDefault());
                    var reel = _reelEngine.GetReelByPosition(position.GetValueOrDefault());
                    var symbol = CurrentResponse.ViewReels[reel][line];
                    actions.Add(PanelCollection(position.GetValueOrDefault(), symbol, true));
                }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);

            // Every triggered wild is collected onto the panel in parallel with activate set true.
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Returns the TotalJackPotWin of the first "TotalCreditsWin" group, or 0 when that field
        /// is null. Returns null when no such group exists, which callers use to skip prize steps.
        /// </summary>
        public double? GetTotalCreditsWin()
        {
            var totalCreditsWin = GetSpecialSymbolsByMarker(CurrentResponse, "TotalCreditsWin")
                ?.FirstOrDefault();
            if (totalCreditsWin == null)
                return null;
            return totalCreditsWin.TotalJackPotWin.GetValueOrDefault();
        }

        protected AbstractAction PrizeCollection()
        {
            // Runs only on the free-spin response whose event is "finished", and only when a
            // TotalCreditsWin group is present.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                return new EmptyIntervalAction(0);
            }

            var prizeText = GetTotalCreditsWin();
            if (!prizeText.HasValue)
                return new EmptyIntervalAction(0);

            // Order: 250 pause, prize panel activation, 250 pause, the first collect action, then
            // the total-win update alongside the second collect action, then a 1500 hold.
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(250));
            actions.Add(_panelController.ActivatePrizePanelBeforeCollection());
            actions.Add(new EmptyIntervalAction(250));
            
            // PrizeCollectionToHud returns a pair: Item1 plays on its own first, and Item2 plays
            // in parallel with the total-win update.
            var coinCollectAction = _collectProvider.PrizeCollectionToHud(prizeText.GetValueOrDefault());
            actions.Add(coinCollectAction.Item1);
            
            actions.Add(new ParallelAction(new FuncIntervalAction(() =>
            {
                if (CurrentResponse.IsFreeSpins)
                {
                    var previousWin = prizeText.GetValueOrDefault();
                    // The second argument is the prize plus this spin's win. For example, a prize
                    // of 500 and a spin TotalWin of 20 give 520, animated with the 600 duration.
                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, previousWin + CurrentResponse.TotalWin, 600);
                }
            }), coinCollectAction.Item2));
            actions.Add(new EmptyIntervalAction(1500));
            return new SequenceAction(actions);
        }

        protected AbstractAction ShowFSTriggerAnimation()
        {
            // Only the response that starts free spins shows the trigger animation: reels fade,
            // 350 pause, the panel activates for the free-spins name, 300 pause.
            if (CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);
            
            var actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() =>
            {
                _fadeReelsProvider.EnableFade(true);
            }));
            actions.Add(new EmptyIntervalAction(350));
            actions.Add(_panelController.ActivatePanel(CurrentResponse.FreeSpinsInfo.Name));
            actions.Add(new EmptyIntervalAction(300));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs only in free spins. Groups the "WildFeatureGroup" entries by SubType, in order of
        /// first appearance, and plays the groups one after another. Within a group, transforms
        /// play in parallel, then collections play one after another, then expands play in
        /// parallel. The panel prize update comes last. For example, two "letter" features
        /// transform together and then collect in turn.
        /// </summary>
        protected AbstractAction FreeSpinsCollection()
        {
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);

            var wildFeatureGroup = GetSpecialSymbolsByMarker(CurrentResponse, "WildFeatureGroup")
                ?.ToList();
            if (wildFeatureGroup == null || !wildFeatureGroup.Any())
                return new EmptyIntervalAction(0);

            var groupedWildFeatures = wildFeatureGroup.GroupBy(arg => arg.SubType).ToList();
            var actions = new List<AbstractAction>();

            foreach (var featuresGroup in groupedWildFeatures)
            {
                var animationAction = new List<AbstractAction>();
                var collectAction = new List<AbstractAction>();
                var expandAction = new List<AbstractAction>();
                foreach (var feature in featuresGroup)
                {
                    var wildId = feature.SymbolId.GetValueOrDefault();
                    // Each feature must carry at least one previous position, because First()
                    // throws on an empty list. The first one is the wild's source cell.
                    var pos = feature.PreviousPositions.First().GetValueOrDefault();
                    switch (feature.SubType)
                    {
                        case "letter":
                        {
                            var animationListActions = new List<AbstractAction>();
                            var collectionListActions = new List<AbstractAction>();

                            // For letter features CollectCount is passed as the letter id.
                            // LazyAction builds the provider action only when it plays, after the
                            // earlier steps have run.
                            animationListActions.Add(new LazyAction(() => BuildLetterTransformAction(pos, wildId, feature.CollectCount.GetValueOrDefault())));
                            animationListActions.Add(new EmptyIntervalAction(300));

                            collectionListActions.Add(new LazyAction(() => BuildLetterCollectAction(pos, wildId, feature.CollectCount.GetValueOrDefault())));
                            collectionListActions.Add(new EmptyIntervalAction(350));

                            animationAction.Add(new SequenceAction(animationListActions));
                            collectAction.Add(new SequenceAction(collectionListActions));
                            break;
                        }
                        case "coins":
                        {
                            var animationListActions = new List<AbstractAction>();
                            var collectionListActions = new List<AbstractAction>();

                            animationListActions.Add(new LazyAction(() => BuildCoinsTransformActions(pos, wildId, feature.TotalJackPotWin.GetValueOrDefault())));
                            animationListActions.Add(new EmptyIntervalAction(300));

                            // The coin win is TotalJackPotWin, or 0 when it is missing; it goes to
                            // the collect provider for this position.
                            collectionListActions.Add(new LazyAction(() => BuildCoinsCollectActions(pos, feature.TotalJackPotWin.GetValueOrDefault())));
                            collectionListActions.Add(new EmptyIntervalAction(350));

                            collectAction.Add(new SequenceAction(collectionListActions));
                            animationAction.Add(new SequenceAction(animationListActions));
                            break;
                        }
                        // Expands have no collection step; the target positions are read when the
                        // action plays, and a null Positions is passed on as a null list.
                        case "expand":
                        {
                            var expandListActions = new List<AbstractAction>();

                            expandListActions.Add(new LazyAction(() =>
                            {
                                var position = feature.PreviousPositions.First().GetValueOrDefault();
                                var positions = feature.Positions?.Select(arg => arg.GetValueOrDefault()).ToList();
                                return BuildExpandAction(position, positions, feature.SymbolId.GetValueOrDefault());
                            }));
                            expandListActions.Add(new EmptyIntervalAction(350));
                            expandAction.Add(new SequenceAction(expandListActions));
                            break;
                        }
                        case "extraFS":
                        {
                            var animationListActions = new List<AbstractAction>();
                            var collectionListActions = new List<AbstractAction>();

                            // The wild id passed here is remapped by free-spins name inside
                            // BuildExtraFsTransformAction.
                            animationListActions.Add(new LazyAction(() => BuildExtraFsTransformAction(feature.PreviousPositions.First().GetValueOrDefault(), feature.CollectCount.GetValueOrDefault(), feature.SymbolId.GetValueOrDefault())));
                            animationListActions.Add(new EmptyIntervalAction(300));

                            collectionListActions.Add(new LazyAction(() => BuildExtraFsCollectAction(feature.PreviousPositions.First().GetValueOrDefault(), feature.CollectCount.GetValueOrDefault(), feature.SymbolId.GetValueOrDefault())));
                            collectionListActions.Add(new EmptyIntervalAction(350));

                            collectAction.Add(new SequenceAction(collectionListActions));
                            animationAction.Add(new SequenceAction(animationListActions));
                            break;
                        }
                    }
                }

                // Each stage gets a zero-length placeholder when it is empty, so the three-stage
                // sequence always has an action in every slot. A SubType not matched above adds
                // nothing to any stage.
                if (expandAction.Count == 0)
                {
                    expandAction.Add(new EmptyIntervalAction(0));
                }

                if (animationAction.Count == 0)
                {
                    animationAction.Add(new EmptyIntervalAction(0));
                }

                if (collectAction.Count == 0)
                {
                    collectAction.Add(new EmptyIntervalAction(0));
                }
                
                actions.Add(new SequenceAction(new List<AbstractAction>()
                {
                    new ParallelAction(animationAction),
                    new SequenceAction(collectAction),
                    new ParallelAction(expandAction)
                }));
            }
        
            actions.Add(SetPrizeOnPanel());
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new SequenceAction(actions);
        }

        private AbstractAction BuildLetterTransformAction(int pos, int wildId, int letterId)
        {
            var actions = new List<AbstractAction>();
            actions.Add(_transformProvider.TransformJackpot(pos, wildId, letterId));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// The jackpot type is the entry of JackpotTypes at wildId minus the H symbol id; for
        /// example, H plus 1 selects index 1, so wildId must stay within that range. The steps are
        /// collect, open the letter, then check for a jackpot won at this position.
        /// </summary>
        private AbstractAction BuildLetterCollectAction(int pos, int wildId, int letterId)
        {
            var jpType = Game140HelperComponent.JackpotTypes[wildId - (int) Game140Symbols.H];
            var actions = new List<AbstractAction>();
            actions.Add(_collectProvider.JackpotCollection(pos, jpType, letterId));
            actions.Add(_panelController.OpenLetter(jpType, letterId));
            actions.Add(new LazyAction(() => BuildJackpotCollection(pos, wildId)));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Coins are collected straight to the prize through the collect provider.
        /// </summary>
        private AbstractAction BuildCoinsCollectActions(int pos, double coinsWin)
        {
            var actions = new List<AbstractAction>();
            actions.Add(_collectProvider.PrizeCollection(pos, coinsWin));
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Plays the coin transform of the wild at pos showing coinsWin.
        /// </summary>
        private AbstractAction BuildCoinsTransformActions(int pos, int wildId, double coinsWin)
        {
            var actions = new List<AbstractAction>();
            actions.Add(_transformProvider.TransformCoins(pos, wildId, coinsWin));
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Marks anticipation as started in the first step, so DisableAnticipation later sees the
        /// flag, then runs the provider's panel collection. activate is false for JP symbols and
        /// true for triggered wilds.
        /// </summary>
        protected AbstractAction PanelCollection(int pos, int id, bool activate)
        {
            var actions = new List<AbstractAction>();
            
            actions.Add(new FuncIntervalAction(() =>
            {
                _isAnticipationStarted = true;
            }));
            
            actions.Add(_collectProvider.PanelCollection(pos, id, activate));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Adds steps only when a JackPotWin group covers pos: 300 pause, win animation, popup,
        /// clearing of that type's letters, the free-spins win update, then a 1050 hold. For
        /// example, jackpots of 100 and then 250 in one spin move the collected win to 100 and then
        /// to 350.
        /// </summary>
        protected AbstractAction BuildJackpotCollection(int pos, int wildId)
        {
            var actions = new List<AbstractAction>();
            var jpType = Game140HelperComponent.JackpotTypes[wildId - (int) Game140Symbols.H];
            var triggeredJp = GetJPTriggeredAtPosition(pos);
            if (triggeredJp != null)
            {
                actions.Add(new EmptyIntervalAction(300));
                actions.Add(_panelController.ShowJPWinAnimation(jpType));
                // The popup action is built lazily, so it uses the response current at play time
                // together with the matched group.
                actions.Add(new LazyAction(() => _jackPotPopupProvider.BuildOnStopPopupAction(CurrentResponse, triggeredJp)));
                actions.Add(_panelController.ClearLetters(jpType));
                actions.Add(new FuncIntervalAction(() =>
                {
                    if (CurrentResponse.IsFreeSpins)
                    {
                        _currentCollectedWin += triggeredJp.TotalJackPotWin.GetValueOrDefault();
                        // The base amount is the free-spins total minus this spin's win, and the
                        // running jackpot sum is passed as the new current win.
                        TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value -
                                                         CurrentResponse.TotalWin, _currentCollectedWin, 600);
                    }
                }));
                actions.Add(new EmptyIntervalAction(1050));
            }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Returns the first "JackPotWin" group whose positions include pos; null entries and null
        /// position lists are skipped. Returns null when nothing matches.
        /// </summary>
        protected SpecialSymbolGroup GetJPTriggeredAtPosition(int pos)
        {
            var jpTriggeredList = GetSpecialSymbolsByMarker(CurrentResponse, "JackPotWin")?.ToList();
            if (jpTriggeredList == null || jpTriggeredList.Count == 0)
                return null;

            foreach (var triggered in jpTriggeredList)
            {
                if (triggered?.Positions != null && triggered.Positions.Contains(pos))
                    return triggered;
            }

            return null;
        }

        /// <summary>
        /// The panel's expand indicator is on while the transform plays alongside it, and is turned
        /// off after both finish.
        /// </summary>
        protected AbstractAction BuildExpandAction(int pos, IList<int> newPos, int wildId)
        {
            var actions = new List<AbstractAction>();

            actions.Add(_panelController.ActivateExpandWild(true));
            actions.Add(_transformProvider.TransformExpand(pos, newPos, wildId));
            return new SequenceAction(new ParallelAction(actions), _panelController.ActivateExpandWild(false));
        }

        /// <summary>
        /// In free spins the wild id is replaced by the H symbol that matches the free-spins name.
        /// An unmatched name, or the base game, keeps the given id.
        /// </summary>
        protected AbstractAction BuildExtraFsTransformAction(int pos, int collectCount, int wildId)
        {
            var actions = new List<AbstractAction>();
            var extraFsWildId = wildId;
            if (CurrentResponse.IsFreeSpins)
            {
                switch (CurrentResponse.FreeSpinsInfo.Name)
                {
                    case "FG0":
                        extraFsWildId = (int)Game140Symbols.G0H;
                        break;
                    case "FG1":
                        extraFsWildId = (int)Game140Symbols.G1H;
                        break;
                    case "FG2":
                        extraFsWildId = (int)Game140Symbols.G2H;
                        break;
                    case "FG01":
                        extraFsWildId = (int)Game140Symbols.G01H;
                        break;
                    case "FG02":
                        extraFsWildId = (int)Game140Symbols.G02H;
                        break;
                    case "FG12":
                        extraFsWildId = (int)Game140Symbols.G12H;
                        break;
                    case "FG012":
                        extraFsWildId = (int)Game140Symbols.G012H;
                        break;
                }
            }

            actions.Add(_transformProvider.TransformExtraFS(pos, collectCount, extraFsWildId));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// After the collect animation, the added spins are summed and the shown count is
        /// recomputed. It uses the previous free-spin group count plus the added spins minus 1 when
        /// a previous free-spin group exists, and the current group count otherwise. For example, a
        /// previous count of 5 and two features of 3 spins each show 7 and then 10.
        /// </summary>
        protected AbstractAction BuildExtraFsCollectAction(int pos, int collectCount, int wildId)
        {
            var actions = new List<AbstractAction>();
            actions.Add(_collectProvider.ExtraFreeSpinsCollection(pos, collectCount));
            actions.Add(new FuncIntervalAction(() =>
            {
                _countOfAddedFs += collectCount;
                var count = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
                
                if (PreviousResponse != null && PreviousResponse.IsFreeSpins && PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup != null)
                {
                    count = PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + _countOfAddedFs - 1;
                }
                
                // The second value adds the current group's UsedCount to the computed count. The
                // bet and mode values come from the slot session at the moment the action plays.
                _totalBetControllerProvider.View.SetFreeSpinsMode(count, (long) count +
                                                                         CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(), _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long) _slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);

            }));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Sets the panel to free-spins or default state from the response. When free-spin info
        /// exists, feature flags derived from its name decide whether the letters (Item1) and the
        /// prize (Item2) are restored.
        /// </summary>
        protected AbstractAction OnInit()
        {
            var actions = new List<AbstractAction>();

            actions.Add(_panelController.ChangePanelState(
                CurrentResponse.IsFreeSpins ? PanelState.FS : PanelState.DEFAULT,
                CurrentResponse.FreeSpinsInfo?.Name));
            if (CurrentResponse.FreeSpinsInfo != null)
            {
                var enabledFeatures = Game140HelperComponent.GetEnabledFeatures(CurrentResponse.FreeSpinsInfo.Name);           
                if (enabledFeatures.Item1)
                {
                    actions.Add(SetLetterOnPanel());
                }

                if (enabledFeatures.Item2)
                {
                    actions.Add(SetPrizeOnPanel());
                }
            }
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs before the base WaitAccelerationComplete action. All four steps run in parallel, so
        /// resetting the counters is not ordered after FinishCollection.
        /// </summary>
        protected AbstractAction FinishSpin()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                _isAnticipationStarted = false;
            }));
            actions.Add(_collectProvider.FinishCollection());
            actions.Add(new FuncIntervalAction(() =>
            {
                _prizeActionActivator.Stop();
            }));

            actions.Add(new FuncIntervalAction(() =>
            {
                _currentCollectedWin = 0;
                _countOfAddedFs = 0;
            }));
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Switches the panel to free-spins state. On the starting event it also zeroes the prize
        /// and clears the letters of every jackpot type; all of these run in parallel.
        /// </summary>
        protected AbstractAction SetPanelOnStartFS()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new LazyAction(() => _panelController.ChangePanelState(PanelState.FS,
                CurrentResponse.FreeSpinsInfo?.Name)));
            if (CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                actions.Add(_panelController.SetPrize(0));
                foreach (var letter in Game140HelperComponent.JackpotTypes)
                {
                    actions.Add(_panelController.ClearLetters(letter));
                }
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// The prize is read when this action is built, not when it plays. With no TotalCreditsWin
        /// group, nothing is set.
        /// </summary>
        protected AbstractAction SetPrizeOnPanel()
        {
            var prizeText = GetTotalCreditsWin();
            if (prizeText.HasValue)
                return new LazyAction(() => _panelController.SetPrize(prizeText));
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Restores letter progress from the 2D positions of the first "LettersState" group, if one
        /// exists.
        /// </summary>
        protected AbstractAction SetLetterOnPanel()
        {
            var jpLetters = GetSpecialSymbolsByMarker(CurrentResponse, "LettersState")
                ?.FirstOrDefault();
            if (jpLetters != null)
                return new LazyAction(() => _panelController.SetLettersState(jpLetters.Positions2d));
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Returns the panel to default state and clears the spin counters in parallel when the
        /// end-of-free-spins popup shows.
        /// </summary>
        protected AbstractAction SetPanelOnEndFS()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new LazyAction(
                () => _panelController.ChangePanelState(PanelState.DEFAULT, null)));
            actions.Add(new FuncIntervalAction(() =>
            {
                _currentCollectedWin = 0;
                _countOfAddedFs = 0;
            }));
            return new ParallelAction(actions);
        }
    }
}
