/*
 * Adds a moving-wild step to the slot game's stop state. The constructor puts a lazily built
 * action in front of the Stop state's existing enter action and registers a position interpolation
 * system. BuildMovingWildAction reads the special symbol groups of the configured marker type. For
 * each wild whose positions changed, it shifts that reel's view reel data by one row at once, then
 * queues a reel move, a wait on the interpolation system and an entity cache reshuffle, with the
 * moving sound playing in parallel. Intro and fire animations on scene nodes run before the moves,
 * and outside free spins a hide event follows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using ISlotGame = reelengine.pcl.ISlotGame;
using IReelsStateProvider = reelengine.pcl.src.DefaultGame.GameComponentsProviders.IReelsStateProvider;
using ISlotGameEngineProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    internal class Game67MovingWildAnimationProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IReelsConfig _reelsConfig;
        private readonly IReelSoundModel _reelSoundsModel;
        private readonly IReelsStateProvider _reelsStateProvider;
        private readonly string _marker;
        private readonly string _movingWildSoundName;

        /// <summary>
        /// The wait step of each move treats IsActive returning false as the end of the MoveReel
        /// interpolation.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        /// <summary>
        /// Set when the intro show is queued and cleared when the matching hide is queued, so each
        /// show gets exactly one hide.
        /// </summary>
        private bool _isAnimShown = false;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private ServiceContainer _container;

        public Game67MovingWildAnimationProvider(ServiceContainer container, string marker, string movingWildSoundName) : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Captured before it is overwritten so the previous stop behaviour still runs after
            // the moving-wild action.
            var prevStopAction = _gameStateMachine.Stop.EnterAction;

            _reelEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _marker = marker;
            _movingWildSoundName = movingWildSoundName;

            // The builder is passed as a delegate rather than called here, so the action reflects
            // the reels state and response current when LazyAction invokes it.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildMovingWildAction), prevStopAction);
            CreateSystems();
        }

        private AbstractAction BuildMovingWildAction()
        {
            // With no reels state a zero-length action lets the sequence move straight on to the
            // previous stop action.
            if (_reelsStateProvider.ReelsState == null) return new EmptyIntervalAction(0);

            // The zero-length seed keeps the ParallelAction built below non-empty when no wild
            // moves.
            var animations = new List<AbstractAction>() { new EmptyIntervalAction(0) };

            var symbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            // Null when SpecialSymbolGroups is null; the check below covers that case.
            var movingWilds = symbolGroups?.Where(p => p.Type == _marker && p.Positions != null).ToList();

            var fsActions = new List<AbstractAction>();
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            var featureNode = gameNode.FindById("feature_item_1");

            if (movingWilds != null && movingWilds.Count > 0)
            {
                // The intro plays only outside free spins; the wait below uses the duration of the
                // "anim" state's enter action so the fires start after the intro.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                {
                    _isAnimShown = true;
                    fsActions.Add(new FuncIntervalAction(() =>
                    {
                        featureNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    }));

                    fsActions.Add(new FuncIntervalAction(() =>
                    {
                        gameNode.FindById("feature_1").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));

                    fsActions.Add(new EmptyIntervalAction(((AbstractIntervalAction) gameNode.FindById("feature_1").StateMachine.FindStateById("anim").EnterAction).Duration));
                }

                // With several moving wilds one shared fire effect is queued after the intro,
                // instead of a per-reel fire.
                if (movingWilds.Count > 1)
                {
                    fsActions.Add(new FuncIntervalAction(() =>
                    {
                        gameNode.FindById("feature_1")
                            .StateMachine.SendEvent(new ParamEvent<string>("fire_5"));
                    }));
                    fsActions.Add(new EmptyIntervalAction(((AbstractIntervalAction) gameNode.FindById("fire")
                        .StateMachine.FindStateById("start_fire")
                        .EnterAction).Duration));
                }

                foreach (var symbol in movingWilds)
                {
                    // A wild whose positions are unchanged gets no fire, no data shift and no reel
                    // move.
                    if (!PositionShouldChange(symbol.Positions, symbol.PreviousPositions))
                    {
                        continue;
                    }

                    // The reel comes from the first previous position; an empty list or null entry
                    // yields position 0 through GetValueOrDefault.
                    var reelIndex = _iconAnimationHelper
                        .GetReelIndex(symbol.PreviousPositions.FirstOrDefault().GetValueOrDefault());
                    var wildSymbolId = symbol.SymbolId.Value;

                    // The last valid index of the reel is this row count minus one.
                    var reelRowCount = _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count;

                    if (movingWilds.Count == 1)
                    {
                        fsActions.Add(new FuncIntervalAction(() =>
                        {
                            gameNode.FindById("feature_1")
                                .StateMachine
                                .SendEvent(new ParamEvent<string>($"fire_{reelIndex}"));
                        }));

                        fsActions.Add(new EmptyIntervalAction(((AbstractIntervalAction)gameNode.FindById("fire")
                                .StateMachine.FindStateById("start_fire")
                                .EnterAction)
                            .Duration));
                    }

                    // A negative new first position means the wild enters from above, otherwise
                    // from below.
                    if (symbol.Positions.First().GetValueOrDefault() < 0)
                    {
                        // Runs downward so each row copies its upper neighbour before that
                        // neighbour is overwritten: rows [A,B,C] become [wild,A,B]. This data
                        // changes now, while the action is being built, before any visual
                        // movement.
                        for (var index = reelRowCount - 1; index > 0; index--)
                        {
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][index] =
                                _reelsStateProvider.ReelsState.ViewReels[reelIndex][index - 1];
                        }

                        _reelsStateProvider.ReelsState.ViewReels[reelIndex][0] = wildSymbolId;

                        // The entity at row -1, just above the visible rows, gets the wild's
                        // drawable so the move slides it into row 0.
                        _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, -1)
                            .FirstOrDefault()
                            .AddComponent("DrawableIndex",
                                wildSymbolId);
                    }
                    else
                    {
                        // Runs upward, so rows [A,B,C] become [B,C,wild].
                        for (var index = 0; index < reelRowCount - 1; index++)
                        {
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][index] =
                                _reelsStateProvider.ReelsState.ViewReels[reelIndex][index + 1];
                        }

                        _reelsStateProvider.ReelsState.ViewReels[reelIndex][reelRowCount - 1] = wildSymbolId;

                        // The entity one row past the last visible row gets the wild's drawable so
                        // it slides into the last row.
                        _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, reelRowCount)
                            .FirstOrDefault()
                            .AddComponent("DrawableIndex",
                                wildSymbolId);
                    }

                    var movingSoundActions = new List<AbstractAction>();
                    var movingWildActions = new List<AbstractAction>();
                    // Captured per wild for the destination lambda below.
                    var closureSymbol = symbol;

                    // Runs when the action plays, not now; the reel's tapes are set from the
                    // result view reel before it moves.
                    movingWildActions.Add(new FuncIntervalAction(() =>
                        _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));

                    // Moves the whole reel by one symbol height toward the entering wild; see
                    // CalculateDestinationPosition.
                    movingWildActions.Add(new FuncIntervalAction(() =>
                        _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), 20)));

                    // Blocks this sequence until the interpolation system reports no active
                    // movement.
                    movingWildActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                    movingWildActions.Add(new FuncIntervalAction(() =>
                    {
                        if (symbol.Positions.First().GetValueOrDefault() < 0)
                        {
                            for (var index = (int) _reelsConfig.LineCount - 1; index > 0; index--)
                            {
                                UpdateEntityCache(reelIndex, index,
                                    _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, index - 1)
                                        .FirstOrDefault());
                            }

                            UpdateEntityCache(reelIndex, 0,
                                _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, -1).FirstOrDefault());
                        }
                        else
                        {
                            // Ascending order reads line index+1 before it is replaced, so every
                            // entity moves up one line and the entity from line LineCount ends at
                            // the last line.
                            for (var index = 0; index < (int) _reelsConfig.LineCount; index++)
                            {
                                UpdateEntityCache(reelIndex, index,
                                    _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, index + 1)
                                        .FirstOrDefault());
                            }

                            UpdateEntityCache(reelIndex, (int) _reelsConfig.LineCount - 1,
                                _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, (int) _reelsConfig.LineCount).FirstOrDefault());
                        }
                    }));

                    // Stopping before playing restarts the sound for each wild that moves.
                    movingSoundActions.Add(
                        new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    movingSoundActions.Add(
                        new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    // Each wild's move and sound run together, and all wilds run in parallel
                    // through the animations list.
                    animations.Add(new ParallelAction(new SequenceAction(movingWildActions),
                        new SequenceAction(movingSoundActions)));
                }
            }

            var animationActions = new List<AbstractAction>();

            if (fsActions.Count > 0)
            {
                animationActions.Add(new SequenceAction(fsActions));
            }

            animationActions.Add(new ParallelAction(animations));

            // Only when an intro or fire was queued is feature_1 returned to "default", after a
            // pause of 500.
            if(fsActions.Count > 0)
            {
                animationActions.Add(new EmptyIntervalAction(500));
                animationActions.Add(new FuncIntervalAction(() =>
                    gameNode.FindById("feature_1").StateMachine.SendEvent(new ParamEvent<string>("default"))));
            }

            // Pairs the hide with the show queued above in this same call.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null
                && _isAnimShown)
            {
                _isAnimShown = false;
                animationActions.Add(new FuncIntervalAction(() => featureNode.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
            }

            return animationActions.Count > 0 ? new SequenceAction(animationActions) : new SequenceAction(new EmptyIntervalAction(0));
        }

        private Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            // With SymbolSize.Y of 150, a negative first position gives (0, 150) and any other
            // gives (0, -150).
            var offset = symbolGroup.Positions.First().GetValueOrDefault() < 0 ? 1 : -1;
            return new Vector2D(0, offset * _reelEngine.ReelConfig.SymbolSize.Y);
        }

        private void CreateSystems()
        {
            // The interpolation system works against the engine's entity cache; UpdateOrder 501
            // fixes where it runs among the registered systems.
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder) { UpdateOrder = 501 };
            _positionInterpolateSystem.Register();
        }

        private void UpdateEntityCache(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
        }

        private bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            // Different lengths count as a change without comparing elements, e.g. [3] against
            // [3,4].
            if (positions.Count != previousPositions.Count) return true;
            var hasChange = false;
            for (var i = 0; i < positions.Count; i++)
            {
                // Nullable comparison treats two nulls as equal, so [3,null] against [3,null] is
                // no change, while [3,4] against [3,5] is.
                hasChange = hasChange || positions[i] != previousPositions[i];
            }
            return hasChange;
        }
    }
}
