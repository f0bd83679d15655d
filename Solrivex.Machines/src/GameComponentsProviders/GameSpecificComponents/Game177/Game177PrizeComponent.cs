/*
 * Builds the animation sequences for a slot prize feature: clearing extra-prize icons, collecting
 * coin and jackpot symbols into the displayed win, and rerolling symbols before collecting them.
 * Each public method builds a whole action tree up front, made of sequences and parallel groups of
 * callbacks and timed waits, and returns it for playback. Entity lookups and some values are
 * captured while the tree is built, while win totals are updated only when the callbacks play.
 * Jackpot collections open a popup on the "prize" node and hold the sequence on a
 * TaskCompletionSource, which OnPopupClosing completes when the popup state's enter action
 * finishes. The shared _win total is reset by CollectPrizes, and CollectPrizesAndReroll adds to it
 * without resetting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177
{
    /// <summary>
    /// Inherits CollectSceneOnIconToHud, which supplies the pair of fly actions used for coin
    /// collection, and InterpolationFunction, which the constructor sets to the curve those flights
    /// follow.
    /// </summary>
    public class Game177PrizeComponent: FlyActionHelper
    {
        private Node                      _gameNode;
        private readonly IReelSoundModel  _reelsSoundModel;
        protected        MultiSceneReelsEngine _reelsEngine;
        private          Node             _prize;
        private          List<BitmapTextNode> _prize_txts;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IIconsSoundModel _iconSoundModel;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IFeatureWinHolder  _featureWinHolder;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        private Node _reroll_feature;
        private Node _freespins_overlap;
        private readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// Holds the gate for the open jackpot popup. BuildPopupAction creates a new source and
        /// waits on it, and OnPopupClosing completes it and puts a new, incomplete source in its
        /// place.
        /// </summary>
        private TaskCompletionSource<object> _task;
        private ITotalWinController _totalWinController;
        protected        readonly  BaseSlotSoundController _slotSoundController;
        
        /// <summary>
        /// Resolved through ??= on first use, so the provider is looked up only when a win is first
        /// shown and the controller is cached after that.
        /// </summary>
        private        ITotalWinController TotalWinController => _totalWinController ??=
                                                                     _container.GetService<ITotalWinControllerProvider>().Controller;
  

        /// <summary>
        /// Running total of the wins collected so far, passed to AddCurrentWin as the current win.
        /// It is added to during playback, but CollectPrizes resets it while the tree is being
        /// built, not when the tree starts to play.
        /// </summary>
        private double _win = 0;

        /// <summary>
        /// Maps collect and reroll type strings to drawable indices. The jackpot entries 20 to 24
        /// are ordered so that index minus 20 gives the value passed to ResetJackpotValue: "major"
        /// gives 22, which resets jackpot 2. Looking up a type that is not in the map throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> _prizeIds = new Dictionary<string, int>()
                                                    {
                                                        {"coins", 25},
                                                        {"mini", 20},
                                                        {"minor", 21},
                                                        {"major", 22},
                                                        {"mega", 23},
                                                        {"grand", 24},
                                                    };
        
        private Dictionary<int, string> _jpIds = new Dictionary<int, string>()
                                                    {
                                                        {20, "mini"},
                                                        {21, "minor"},
                                                        {22, "major"},
                                                        {23, "mega"},
                                                        {24, "grand"},
                                                    };
        public Game177PrizeComponent(ServiceContainer container) : base(container)
        {
            // The direct cast throws InvalidCastException if the engine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            _gameNode        = container.GetService<ISlotGame>().GameNode;
            _prize = _gameNode.FindById("prize");
            // Collects every text node with the id "prize_txt" under the game node, so the popup
            // amount is written to all of them at once.
            _prize_txts = _gameNode.FindAllById<BitmapTextNode>("prize_txt");

            // Handler shared by the five jackpot popup states. When a state's enter animation
            // finishes, it releases whatever popup task is waiting.
            Action doneAction  = () => { OnPopupClosing(); };
            
            // The state ids here are the same strings as the non-coin keys of _prizeIds, because
            // BuildPopupAction switches to the state named by the collect type.
            _prize.StateMachine.FindStateById("mini").EnterAction.Done  += doneAction;
            _prize.StateMachine.FindStateById("minor").EnterAction.Done  += doneAction;
            _prize.StateMachine.FindStateById("major").EnterAction.Done  += doneAction;
            _prize.StateMachine.FindStateById("mega").EnterAction.Done  += doneAction;
            _prize.StateMachine.FindStateById("grand").EnterAction.Done  += doneAction;
            
            
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _gameStateMachine  = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel    = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _featureWinHolder  = container.GetService<IFeatureWinHolder>();

            // The "as" cast gives null if the registered provider is not multi-scene. The result
            // is passed to CreateEntity when fake reroll entities are made.
            _iconResourceProvider =
                container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _jackpotCounterProvider =
                container.GetService<PersonalJackpotCounterProvider>();

            _reroll_feature = _gameNode.FindById("reroll_feature");
            _freespins_overlap = _gameNode.FindById("freespins_overlap");
            _slotSoundController = container.GetService<BaseSlotSoundController>();

            // The fly path is a quadratic Bezier whose control point lies halfway between the ends
            // in X and at half the start's Y. For example, start (100, 400) and end (300, 50) give
            // control point (200, 200).
            InterpolationFunction =
                (start, end, value) => Vector2D.SquaredBezieInterpolation(start,
                    new Vector2D((start.X + end.X) / 2f, start.Y / 2f), end, value);
        }


        /// <summary>
        /// Plays only when the response's first "ExtraPrizeGroup" has a nonzero CollectCount.
        /// Otherwise it returns a zero-length action, so callers can always add the result to a
        /// sequence.
        /// </summary>
        public AbstractAction ShowExtraPrizeAnimation()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ExtraPrizeGroup") &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "ExtraPrizeGroup")
                    .CollectCount != 0)
            {
                List<AbstractAction> actions = new List<AbstractAction>();
                
                // Plays the overlap "anim" state and waits its full duration before any icon
                // changes, so the swap happens under the overlap.
                actions.Add(new FuncIntervalAction(() => { _freespins_overlap.StateMachine.SwitchToState("anim"); },
                    true));
                actions.Add(new EmptyIntervalAction(_freespins_overlap.StateMachine.GetStateDuration("anim")));
                   
                List<AbstractAction> changeIconAction = new List<AbstractAction>();

                // The entity list is taken when the tree is built, so entities created between
                // building and playback are not changed.
                List<Entity> entities = _reelsEngine.EntityEngine.GetAllEntities().Array.ToList();
                foreach (var entity in entities)
                {
                    // Only entities that carry an IconNode component are changed. All of the
                    // changes are grouped into one parallel action, so every icon switches on the
                    // same frame.
                    if (entity.HasComponent<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")))
                    {
                        changeIconAction.Add(new FuncIntervalAction(() =>
                        {
                            // Gives every icon the same drawable index, then drops its IconValue
                            // component if it has one, so no old prize value stays attached.
                            entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 12);
                            if (entity.HasComponent<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue")))
                            {
                                entity.RemoveComponent("IconValue");
                            }
                            // Clears the "icon_txt" label by writing an empty string, so the
                            // values drawn on the old icons disappear along with them.
                            Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"),entity, "", null, "icon_txt");
                        }, true));
                    }
                }
                
                actions.Add(new ParallelAction(changeIconAction));
                // Returns the overlap to "default_overlap" only after the parallel icon swap has
                // run.
                actions.Add(new FuncIntervalAction(() => { _freespins_overlap.StateMachine.SwitchToState("default_overlap"); },
                    true));
                
                return new SequenceAction(actions);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }
        

        public AbstractAction CollectPrizes(
            List<Game177CollectInfo> collectInfos)
        {
            // A null or empty list gives a zero-length action, and _win is then left unchanged.
            if (collectInfos == null || !collectInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> sequence = new List<AbstractAction>();

            // Runs while the tree is built: the earlier total is dropped before any of the new
            // collection callbacks play.
            _win = 0;
            
            sequence.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(true); }, true));
            
            List<AbstractAction> actions = new List<AbstractAction>();
            
            // First pass: starts the "default" loop on every collected symbol at once, before the
            // symbols are collected one at a time.
            foreach (var collectInfo in collectInfos)
            {
                Entity entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                actions.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, "default"),
                    true));
            }
            
            sequence.Add(new ParallelAction(actions));


            // Second pass: each symbol is appended one after another, so collections play in list
            // order.
            foreach (var collectInfo in collectInfos)
            {
                Entity entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                
                // The drawable index is read now, at build time, and kept for the jackpot reset.
                // For example, a grand symbol at 24 later resets jackpot 4.
                int symbolId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                sequence.Add(new FuncIntervalAction(() =>
                                                    {
                                                        _reelsEngine.StartAnimation(entity, "collect");
                                                    }, true));
                // Any type other than "coins" takes the jackpot path, which waits for the popup to
                // close. Coins take the fly-to-HUD path.
                bool isJackPot = collectInfo.Type != "coins";
                if (isJackPot)
                {
                    // Waits out the symbol's "collect" animation before opening the popup. The
                    // popup action does not finish until OnPopupClosing completes its task.
                    sequence.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity,"collect")));
                    sequence.Add(BuildPopupAction(collectInfo));
                }
                else
                {
                    // Appends both actions from the returned pair, in order, for the coin flying
                    // from the icon to the HUD.
                    var sceneActions =
                        CollectSceneOnIconToHud(collectInfo.Position, collectInfo.Win, true);
                        
                    sequence.Add(sceneActions.Item1);
                    sequence.Add(sceneActions.Item2);
                }
                
                // This runs while the tree is built, so the remaining feature win is reduced for
                // every symbol before any of them play. The reroll path makes the same reduction
                // during playback instead.
                _featureWinHolder.ReduceRemainingFeatureWin(collectInfo.Win);
                
                // Plays after each collection. It adds the symbol's win to _win and passes
                // AddCurrentWin the response TotalWin minus the current feature win, together with
                // the running _win and 600.
                sequence.Add(new FuncIntervalAction(() =>
                                                    {
                                                        _win += collectInfo.Win;
                                                        _reelsEngine.StartAnimation(entity, "default");
                                                        TotalWinController.AddCurrentWin(
                                                            _gameStateMachine.CurrentResponse.TotalWin -
                                                            _featureWinHolder.GetCurrentFeatureWin(), _win, 600);
                                                        if (isJackPot)
                                                        {
                                                            _jackpotCounterProvider.ResetJackpotValue(symbolId - 20);
                                                        }
                                                    }, true));
                   
            }
            
            // Pause of 700 after the last collection, before any cleanup.
            sequence.Add(new EmptyIntervalAction(700));

            // Turns the fade off and stops the loops only outside free spins, or on the response
            // where free spins start. During later free spins, both stay on after this sequence.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                sequence.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(false); }, true));

                List<AbstractAction> stopAnimationActions = new List<AbstractAction>();
                foreach(var collectInfo in collectInfos)
                {
                    Entity entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();                    
                    stopAnimationActions.Add(
                        new FuncIntervalAction(() => _reelsEngine.StopAnimation(entity, "default"),
                                               true));
                }
                
                sequence.Add(new ParallelAction(stopAnimationActions));
            }

            // Chosen at build time: during free spins it is FreeSpinsInfo.TotalWin.Value, and
            // otherwise it is the response's TotalWin.
            var totalWin = _gameStateMachine.CurrentResponse.IsFreeSpins
                               ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value
                               : _gameStateMachine.CurrentResponse.TotalWin;

            sequence.Add(new FuncIntervalAction(() =>
                                                {
                                                    // The free-spins condition is checked again at
                                                    // playback, against whichever response is current at
                                                    // that moment, before the total is shown and balance
                                                    // updates resume.
                                                    if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                                                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event ==
                                                        "started")
                                                    {
                                                        TotalWinController.ShowTotalWin(totalWin -
                                                            _featureWinHolder.GetCurrentFeatureWin(), 600);
                                                        _balanceUpdater.ResumeUpdate(true);
                                                    }
                                                }, true));
            // Waits 600, the same value passed to ShowTotalWin, so the sequence ends together with
            // the total display.
            sequence.Add(new EmptyIntervalAction(600));
            
            return new SequenceAction(sequence);
        }

        /// <summary>
        /// Each tuple is one round: its rerolls (Item1) play first, then its collections (Item2).
        /// Rounds play one after another. After the last round the reroll panel closes, the loops
        /// stop and the free-spins total is shown. All win totals here come from FreeSpinsInfo.
        /// </summary>
        public AbstractAction CollectPrizesAndReroll(
            List<Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>> reRollInfos)
        {
            if (reRollInfos == null || !reRollInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> sequence = new List<AbstractAction>();

            foreach (var reRollInfo in reRollInfos)
            {
                var rollInfos = reRollInfo.Item1;
                var collectInfos = reRollInfo.Item2;
                
                // Fade and "reroll_up" are started again at the start of every round. The wait is
                // the state's duration plus 500.
                sequence.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(true); }, true));
                
                sequence.Add(
                    new FuncIntervalAction(() =>
                    {
                        _reroll_feature.StateMachine.SwitchToState("reroll_up");
                    }, true));
                sequence.Add(
                    new EmptyIntervalAction(_reroll_feature.StateMachine.GetStateDuration("reroll_up") + 500));
                
                List<AbstractAction> changeReelActions = new List<AbstractAction>();

                // Each reroll is built as its own sequence, and all of a round's rerolls run in
                // parallel. The group lasts as long as the longest reroll.
                foreach (var rollInfo in rollInfos)
                {
                    List<AbstractAction> rerollActions = new List<AbstractAction>();
                    
                    int reel = _reelsEngine.GetReelByPosition(rollInfo.Position);
                    int line = _reelsEngine.GetLineByPosition(rollInfo.Position);
                    var entity =
                        _reelsEngine.GetReelStopedEntities(rollInfo.Position).FirstOrDefault();
                    
                    Entity fakeEntity = _reelsEngine.CreateEntity(reel, line, _prizeIds[rollInfo.Type], _iconResourceProvider);
                    fakeEntity.Register();
                    fakeEntity.AddComponent("Visible", false);
                    fakeEntity.AddComponent("Position", entity.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position")));
                    
                    rerollActions.Add(
                        new FuncIntervalAction(() =>
                                               {
                                                   Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"),fakeEntity, rollInfo.WinValue , rollInfo.Position);
                                                   Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"),entity,NumberFormatter.FormatLongCoins1K(rollInfo.WinValue), null, "reroll_txt");
                                                   _reelsEngine.StartAnimation(entity,$"reroll_{rollInfo.Type}");
                                                   // Stops the shared "reroll" sound before playing it,
                                                   // so each reroll starts that one instance again.
                                                   _reelsSoundModel.GetSoundInstance("reroll").Stop();
                                                   _reelsSoundModel.GetSoundInstance("reroll").Play();
                                               }, true));
                    rerollActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity,$"reroll_{rollInfo.Type}")));
                    rerollActions.Add(new FuncIntervalAction(() => { 
                                                                 fakeEntity.AddComponent("Visible", true);
                                                                 _reelsEngine.StartAnimation(fakeEntity,"default");
                                     }, true));
                    rerollActions.Add(new EmptyIntervalAction(20));
                    rerollActions.Add(new FuncIntervalAction(() => { 
                                                                 _reelsSoundModel.GetSoundInstance("reroll").Stop();
                                                                 _reelsEngine.StartAnimation(entity,"default");
                                                                 entity.AddComponent("Visible", false);
                                                             }, true));
                    rerollActions.Add(new EmptyIntervalAction(20));
                    rerollActions.Add(
                        new FuncIntervalAction(() =>
                                               {
                                                   entity.AddComponent("DrawableIndex", _prizeIds[rollInfo.Type]);
                                                   Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"),entity, rollInfo.WinValue , rollInfo.Position);
                                                   entity.AddComponent("Visible", true);
                                                   _reelsEngine.StopAnimation(fakeEntity,"default");
                                                   fakeEntity.Unregister();
                                                   fakeEntity = null;
                                               }, true));
                    // Pause of 500 at the end of each reroll before the round's collections start.
                    rerollActions.Add(new EmptyIntervalAction(500));


                    changeReelActions.Add(new SequenceAction(rerollActions));
                }
                
                
                sequence.Add(new ParallelAction(changeReelActions));
                
                List<AbstractAction> playLoopActions = new List<AbstractAction>();
                // Starts the "default" loop on all of this round's collect positions together.
                foreach (var collectInfo in collectInfos)
                {
                    Entity entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                    playLoopActions.Add(
                        new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, "default"),
                                               true));
                }
                
                sequence.Add(new ParallelAction(playLoopActions));
                
                // Collect info is read after the reroll actions are built, and the entity lookup
                // is taken at build time. The jackpot reset reads the drawable during playback,
                // after the reroll has changed it.
                foreach (var collectInfo in collectInfos)
                {
                    Entity entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                    
                    sequence.Add(new FuncIntervalAction(() =>
                                                        {
                                                            _reelsEngine.StartAnimation(entity, "collect");
                                                        }, true));
                    // Same rule as in CollectPrizes: every type except "coins" is a jackpot and
                    // waits for its popup.
                    bool isJackPot = collectInfo.Type != "coins";
                    if (isJackPot)
                    {
                        sequence.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity,"collect")));
                        sequence.Add(BuildPopupAction(collectInfo));
                    }
                    else
                    {
                        var sceneActions =
                            CollectSceneOnIconToHud(collectInfo.Position, collectInfo.Win, true);
                        
                        sequence.Add(sceneActions.Item1);
                        sequence.Add(sceneActions.Item2);
                    }
                    
                    // Unlike CollectPrizes, the feature win is reduced here during playback, one
                    // symbol at a time, so the base passed to AddCurrentWin goes up as each symbol
                    // is collected.
                    sequence.Add(new FuncIntervalAction(() =>
                                                        {
                                                            _featureWinHolder.ReduceRemainingFeatureWin(collectInfo.Win);
                                                            
                                                            _win += collectInfo.Win;
                                                            _reelsEngine.StartAnimation(entity, "default");
                                                            TotalWinController.AddCurrentWin(
                                                                _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value -
                                                                _featureWinHolder.GetCurrentFeatureWin(), _win, 600);
                                                            if (isJackPot)
                                                            {
                                                                // For example, a symbol rerolled to "mega" reads 23
                                                                // at this point and resets jackpot 3.
                                                                _jackpotCounterProvider.ResetJackpotValue(entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) - 20);
                                                            }
                                                        }, true));
                }
                
                // Pause of 700 after each round's collections, before the next round starts.
                sequence.Add(new EmptyIntervalAction(700));
            }
            
            // "reroll_down" plays once, after all rounds, not once per round.
            sequence.Add(
                new FuncIntervalAction(() =>
                                       {
                                           _reroll_feature.StateMachine.SwitchToState("reroll_down");
                                       }, true));
            
            sequence.Add(
                new EmptyIntervalAction(_reroll_feature.StateMachine.GetStateDuration("reroll_down") + 500));
            
            List<AbstractAction> stopLoopActions = new List<AbstractAction>();
            
            // Stops the loops for the collect positions of every round. Each callback also turns
            // the fade off, so the fade is off once this parallel group runs.
            foreach (var reRollInfo in reRollInfos)
            {
                var collectInfos = reRollInfo.Item2;
                foreach (var collectInfo in collectInfos)
                {
                    Entity entity = _reelsEngine.GetReelStopedEntities(collectInfo.Position).FirstOrDefault();
                    stopLoopActions.Add(
                        new FuncIntervalAction(() =>
                                               {
                                                   _reelsEngine.StopAnimation(entity, "default");
                                                   _fadeReelsProvider.EnableFade(false);
                                                   
                                               }, true));
                }
            }
            
            sequence.Add(new ParallelAction(stopLoopActions));
            
            // Shows the free-spins total minus the current feature win, read at playback. The 600
            // wait that follows lets the display finish.
            sequence.Add(new FuncIntervalAction(() =>
                                                {
                                                    TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value -
                                                        _featureWinHolder.GetCurrentFeatureWin(), 600);
                                                }, true));
            sequence.Add(new EmptyIntervalAction(600));
            
            return new SequenceAction(sequence);
        }

        /// <summary>
        /// Registers a handler that calls OnPopupClosing and then removes itself from the state.
        /// Setting the variable to null first lets the lambda refer to itself when it unsubscribes.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(Game177CollectInfo symbol)
        {
            Action doneAction = null;
            doneAction         = () =>
                                 {
                                     OnPopupClosing();
                                     _prize.StateMachine.FindStateById(symbol.Type).EnterAction.Done -= doneAction;
                                 };
            _prize.StateMachine.FindStateById(symbol.Type).EnterAction.Done += doneAction;
            if (symbol != null)
            {
                // A new task source is created for each popup. Every popup in a collection is
                // built up front, so each call overwrites _task.
                _task = new TaskCompletionSource<object>();
                // The win is copied into a local so the text callback shows this symbol's amount.
                double totalJackpotWin = symbol.Win;
                var actions = new List<AbstractAction>
                              {
                                  new SequenceAction(
                                      new FuncIntervalAction(() =>
                                                             {
                                                                     // Writes the formatted jackpot amount to every
                                                                     // "prize_txt" node before the popup state opens.
                                                                     foreach (var t in _prize_txts)
                                                                     {
                                                                         t.Text = NumberFormatter.Format(totalJackpotWin);
                                                                     }
                                                                 
                                                             }
                                                             ,true),
                                      new FuncIntervalAction(() =>
                                                             {
                                                                 // Pauses the background sound and switches the prize
                                                                 // node to the state named by the type, for example
                                                                 // "grand". That state's enter action signals when
                                                                 // the popup closes.
                                                                 _slotSoundController.PauseBackgroundSound();
                                                                 _prize.StateMachine.SwitchToState(symbol.Type);
                                                             }
                                                             ,true),
                                          new LazyAction(() => new AwaitableAction(_task.Task)))
                              };
                // The three branches run in parallel. The text and state callbacks finish at once,
                // so the group's length is set by the wait on the task.
                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        protected virtual void OnPopupClosing()
        {
            // Acts only when a popup task exists and has not yet completed.
            if (_task != null && _task.Task != null && !_task.Task.IsCompleted)
            {
                // Returns the prize node to "default" and resumes the background sound. Completing
                // the task then lets the waiting sequence go on to the next step.
                _prize.StateMachine.SwitchToState("default");
                _slotSoundController.PlayBackgroundSound();
                _task.SetResult(null);
                // Replaces the completed source, so _task is never left holding a finished task.
                _task = new TaskCompletionSource<object>();
            }
        }

        public void ReduceTotalWin(double win)
        {
            // Records the amount as feature win for the current spin. The collect methods subtract
            // GetCurrentFeatureWin from server totals when they update the HUD.
            _featureWinHolder.AddFeatureWinForCurrentSpin(win);
        }
    }
}
