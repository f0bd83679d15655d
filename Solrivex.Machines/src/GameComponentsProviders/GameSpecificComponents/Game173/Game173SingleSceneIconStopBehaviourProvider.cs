/*
 * Starts a stop-behaviour animation on each landing icon whose symbol is configured for it,
 * provided enough matching symbols can still land to reach the configured minimum. A handler on
 * the reels engine's EntityDirectionChanged event does this for each landing position: it filters
 * the position, checks the current response's symbol, picks an animation state from the response's
 * special symbol groups and starts it. AnimationCounter is shared between that handler and the
 * Stopping and ImmediatelyStop enter actions, which wait until every started animation has
 * reported Done. The win check counts either whole reels or single cells, and reads the named
 * free-spins anticipation config when one applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game173
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    #pragma warning disable 0067
    public class Game173SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Number of started animations whose Done handler has not run yet; the handler increments
        /// it and each Done decrements it, and both stopping states block while it is non-zero.
        /// </summary>
        public int AnimationCounter = 0;

        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Positions, in the form returned by GetPosition, that never get stop behaviour.
        /// </summary>
        protected List<int> _skipPositions;
        public bool _disableSingleSpinningDuringStb;
        private readonly IReelSoundModel _reelsSoundModel;

        public Game173SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = true) : base(container)
        {
            _disableSingleSpinningDuringStb = disableSingleSpinningDuringStb;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _skipPositions = new List<int>();
            // Fills the list created just above, so a null argument leaves an empty list rather
            // than a null field.
            SetSkipPossitions(skipPositions);

            CreateSubscriptions();
        }

        /// <summary>
        /// Replaces the whole skip list; passing null just empties it.
        /// </summary>
        public void SetSkipPossitions(IEnumerable<int> skipPossitions)
        {
            _skipPositions.Clear();
            if (skipPossitions != null)
            {
                _skipPositions.AddRange(skipPossitions);
            }
        }

        protected virtual void CreateSubscriptions()
        {
            // Captured by the enter-action lambda below, which empties it each time Stopping is
            // entered.
            List<int> reelWithStb = new List<int>();

            // The condition is appended after the state's existing enter action, so that action
            // runs first and Stopping then waits until AnimationCounter is back to 0.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));

            // ImmediatelyStop gets the same wait, so a fast stop also lets running stop-behaviour
            // animations finish.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            // Called for each entity that lands, with its reel and line; the checks below run from
            // the cheapest filter to the response and config lookups.
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                var pos = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                if (line < 0 || line > 2)
                {
                    return;
                }

                // The symbol comes from the server response's ViewReels, not from the entity; it
                // must be a StopBehaviorIcons symbol and IsWinPossible must still allow a win.
                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                {
                    var reelEntities = _reelsEngine.GetReelStopedEntities(reel, line);
                    // Among the stopped entities, picks the first whose DrawableIndex equals the
                    // response symbol; when none matches, nothing is animated or counted.
                    var entity = reelEntities.FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                    if (entity == null)
                    {
                        return;
                    }
                    // A Wild2Upgrade group starting at this position takes precedence over a
                    // Multiplier group there; the chosen group's SubType becomes the animation
                    // state, and with neither the state is "anticipation".
                    var wild2Upgrade = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Wild2Upgrade" && g.FirstPosition == pos);
                    if (wild2Upgrade == null)
                    {
                        wild2Upgrade = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier" && g.FirstPosition == pos);
                    }
                    string state = wild2Upgrade == null ? "anticipation" : wild2Upgrade.SubType;

                    // The SingleSpinningIndex flag is cleared only when the option is on and the
                    // entity actually carries that component.
                    if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false); //hack for SLOT-1453
                    }

                    if (wild2Upgrade != null)
                    {
                        // Stop followed by Play restarts the per-reel sound, e.g. "wild_spin_2"
                        // for reel 2; this happens only when a group was found.
                        _reelsSoundModel.GetSoundInstance(string.Format("wild_spin_{0}", reel)).Stop();
                        _reelsSoundModel.GetSoundInstance(string.Format("wild_spin_{0}", reel)).Play();
                    }

                    _reelsEngine.StartAnimation(entity, state);
                    int reel1 = reel;
                    // Declared as null first so the lambda can refer to itself and unsubscribe
                    // after it has run once.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        // The reel sound is stopped only when the state name lacks "anticipation",
                        // which is the case in which a group supplied the state.
                        if (!state.Contains("anticipation"))
                            _reelsSoundModel.GetSoundInstance(string.Format("wild_spin_{0}", reel1)).Stop();
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };
                    // The handler is tied to the Done event of the IconNode state machine state
                    // whose id equals the chosen animation state.
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    AnimationCounter++;
                    
                }
            };
        }

        /// <summary>
        /// Symbols listed in StopBehaviorIconsByPos are checked cell by cell; all others are
        /// checked reel by reel.
        /// </summary>
        protected bool IsWinPossible(int symbolId, int reel)
        {
            IAnticipationConfig anticipationConfig = GetAnticipationConfig();
            if (anticipationConfig.StopBehaviorIconsByPos != null && anticipationConfig.StopBehaviorIconsByPos.Contains(symbolId))
            {
                return IsWinPossibleByPos(symbolId, reel);
            }

            return IsWinPossibleByReels(symbolId, reel);
        }
        /// <summary>
        /// Returns symbolId together with every symbol that shares a StopBehaviorConnectedIcons
        /// group with it, with duplicates removed. For example, groups {1,2} and {2,3} with
        /// symbolId 2 give [1,2,3]; a symbol in no group gives [symbolId].
        /// </summary>
        protected virtual List<int> GetIconsWhereSTBLogicShouldBeConnectedToEachOther(int symbolId)
        {
            IAnticipationConfig anticipationConfig = GetAnticipationConfig();
            List<int> correlateLogicSymbols = null;
            if (anticipationConfig.StopBehaviorConnectedIcons != null && anticipationConfig.StopBehaviorConnectedIcons.Length > 0 && anticipationConfig.StopBehaviorConnectedIcons.Any(arg => arg.Contains<int>(symbolId)))
            {
                var list = new List<int>();
                var connectedIcons = anticipationConfig.StopBehaviorConnectedIcons.Where(arg => arg.Contains(symbolId));
                foreach (int[] stopBehaviorConnectedIcon in connectedIcons)
                    list.AddRange(stopBehaviorConnectedIcon);
                correlateLogicSymbols = list.Distinct().ToList();
            }
            else
            {
                correlateLogicSymbols = new List<int>() { symbolId };
            }
            return correlateLogicSymbols;
        }

        /// <summary>
        /// The symbol's index in StopBehaviorIcons selects both its reel list and its minimum.
        /// Earlier reels count once each if they show any connected symbol, and the current reel
        /// counts among the remaining ones (r &gt;= reel). Example: with a minimum of 3, reels
        /// {0..4} and reel 3, two reels remain; 0 icons passed gives false, 1 gives true.
        /// </summary>
        protected virtual bool IsWinPossibleByReels(int symbolId, int reel)
        {
            IAnticipationConfig anticipationConfig = GetAnticipationConfig();
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
            ISpinResponse currentResponse = _gameStateMachine.CurrentResponse;
            int iconsPassed = 0;
            for (int index = 0; index < reel; ++index)
            {
                if (currentResponse.ViewReels[index].Any(viewReelSymbol => correlateLogicSymbols.Contains(viewReelSymbol)))
                {
                    ++iconsPassed;
                }
            }
            int reelsThatCouldHaveAWiwin = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return reelsThatCouldHaveAWiwin >= anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || !(anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - iconsPassed > reelsThatCouldHaveAWiwin);
        }
        
        /// <summary>
        /// For each next reel, that has a possible win here we find will there be enough wins 
        ///     and also if the win group will have enough potential, we return true
        /// </summary>
        protected virtual bool IsWinPossibleByPos(int symbolId, int reel)
        {
            // Counts every cell holding a connected symbol on reels 0 through reel, so the landing
            // icon itself is included. Only configured reels after this one add capacity, at
            // LineCount cells each. Example: minimum 5, 2 icons so far, reel 1, reels {0..4} and 3
            // lines give 5-2=3 against 3*3=9, so the result is true.
            var anticipationConfig = GetAnticipationConfig();
            List<int> correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
            ISpinResponse currentResponse = _gameStateMachine.CurrentResponse;

            var nextReel = reel + 1;
            int iconsPassed = 0;
            for (int h = 0; h < nextReel; h++)
            {
                for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                {
                    if (correlateLogicSymbols.Contains(currentResponse.ViewReels[h][i]))
                    {
                        iconsPassed++;
                    }
                }
            }

            int iconsThatCouldHaveAWiwin = anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            var reelsThatCouldHaveAWiwin = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(
                symbolId)].Count(r => r >= nextReel);
            //position counts
            if (iconsThatCouldHaveAWiwin - iconsPassed > reelsThatCouldHaveAWiwin * _reelsEngine.ReelConfig.LineCount)
                return false; // next won't suit
            return true;
        }
        /// <summary>
        /// During free spins, except on a response whose FreeSpinsInfo.Event is "started", the
        /// anticipation config of the spin config named by FreeSpinsInfo.Name is used; otherwise,
        /// or when no such named config exists, the config cached in the constructor is used.
        /// </summary>
        protected virtual IAnticipationConfig GetAnticipationConfig()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;
                ISpinConfig namedConfig = gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                if (namedConfig != null)
                    return namedConfig.AnticipationConfig;
            }
            return _anticipationConfig;
        }
    }
}
