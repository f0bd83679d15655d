/*
 * Moves marked wild symbols one row along a reel at the start of the Stop state. The constructor
 * puts a lazily built action in front of the Stop state's existing enter action. For each marked
 * special symbol group whose positions changed, that action shifts the reel's view column and
 * drives the horus and shineLine nodes and the nudge animations. It then moves the reel, waits for
 * a dedicated interpolation system, and rotates the entity cache in the same direction as the view
 * data. The moving-wild sound plays alongside each move.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    class Game108MovingWildAnimationProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IReelSoundModel _reelSoundsModel;
        private readonly IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// Special symbol groups are processed only when their Type equals this string.
        /// </summary>
        private readonly string _marker;
        private readonly string _movingWildSoundName;

        /// <summary>
        /// Created and registered in CreateSystems; the moving-wild sequence polls IsActive on it
        /// to wait for a reel move to finish.
        /// </summary>
        private PositionInterpolateSystemWithCache _positionInterpolateSystem;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ServiceContainer _container;

        public Game108MovingWildAnimationProvider(
            ServiceContainer container,
            string marker,
            string movingWildSoundName) : base(container)
        {
            _container = container;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Captured before it is replaced, so the new Stop enter action can still run it after
            // the moving-wild action.
            var oldStopStateEnterAction = _gameStateMachine.Stop.EnterAction;

            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _marker = marker;
            _movingWildSoundName = movingWildSoundName;

            // The moving-wild action runs first; LazyAction takes a lambda, so the sequence is
            // built from the reels state present when it runs, not at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => BuildMovingWildAction()),
                oldStopStateEnterAction);

            CreateSystems();
        }

        private AbstractAction BuildMovingWildAction()
        {
            // With no reels state there is nothing to move, so an empty action lets the Stop
            // sequence carry on.
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>
            {
                new EmptyIntervalAction()
            };

            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            // Only groups with this provider's marker and non-null Positions count; a null
            // SpecialSymbolGroups leaves movingWilds null and the loop is skipped.
            var movingWilds = specialSymbolGroups?.Where(p => p.Type == _marker && p.Positions != null).ToList();

            var moveActions = new List<AbstractAction>();

            var reelsNode = _container.GetService<ISlotGame>().GameNode;
            var horus = reelsNode.FindById("horus");
            var shineLine = reelsNode.FindById("shineLine");

            if (movingWilds != null && movingWilds.Count > 0)
            {
                foreach (var symbol in movingWilds)
                {
                    // Groups whose positions match their previous ones are left untouched.
                    if (!PositionShouldChange(symbol.Positions, symbol.PreviousPositions))
                        continue;

                    // The reel comes from the first previous position, or from position 0 when
                    // that list is empty or starts with null.
                    var reelIndex = _iconAnimationHelper.GetReelIndex(symbol.PreviousPositions.FirstOrDefault() ?? 0);
                    // animLine and animPos are assigned by the first step below when it runs and
                    // read later by the shine step, so that step must stay after it.
                    var animLine = 0;
                    var animPos = 0;
                    var drawIndex = symbol.SymbolId.Value;

                    // The row count is read at build time and bounds both shift loops.
                    var viewReelsCount = _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count;
                    var reelActions = new List<AbstractAction>();

                    // A negative first new position shifts the column toward higher rows: three
                    // rows [a, b, c] become [drawIndex, a, b]. The animated row is the last one
                    // holding 2, found before the shift.
                    if (symbol.Positions.First() < 0)
                    {
                        reelActions.Add(new FuncIntervalAction(() =>
                        {
                            animLine = _reelsStateProvider.ReelsState.ViewReels[reelIndex].FindLastIndex(x => x == 2);
                            animPos = _reelEngine.GetPosition(reelIndex, animLine);

                            for (var viewReelsIndex = viewReelsCount - 1; viewReelsIndex > 0; viewReelsIndex--)
                            {
                                _reelsStateProvider.ReelsState.ViewReels[reelIndex][viewReelsIndex] =
                                    _reelsStateProvider.ReelsState.ViewReels[reelIndex][viewReelsIndex - 1];
                            }

                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][0] = drawIndex;
                        }, true));
                    }
                    else
                    {
                        // Otherwise the column shifts toward lower rows: [a, b, c] becomes [b, c,
                        // drawIndex]. The animated row is the first one holding 2, also found
                        // before the shift.
                        reelActions.Add(new FuncIntervalAction(() =>
                        {
                            animLine = _reelsStateProvider.ReelsState.ViewReels[reelIndex].FindIndex(x => x == 2);
                            animPos = _reelEngine.GetPosition(reelIndex, animLine);

                            for (var viewReelsIndex = 0; viewReelsIndex < viewReelsCount - 1; viewReelsIndex++)
                            {
                                _reelsStateProvider.ReelsState.ViewReels[reelIndex][viewReelsIndex] =
                                    _reelsStateProvider.ReelsState.ViewReels[reelIndex][viewReelsIndex + 1];
                            }

                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][viewReelsCount - 1] = drawIndex;
                        }, true));
                    }

                    var soundActions = new List<AbstractAction>();
                    var closureSymbol = symbol;

                    // resultViewReels was read when the sequence was built, while the shift step
                    // reads ViewReels again when it runs.
                    reelActions.Add(new FuncIntervalAction(() => _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex]), true));
                    // horus gets a nudge event. After a 950 wait, shineLine gets an event named
                    // from animPos; for example, shine_7 when GetPosition returned 7.
                    reelActions.Add(new FuncIntervalAction(() => horus.StateMachine.SendEvent(new ParamEvent<string>("nudge")), true));
                    reelActions.Add(new EmptyIntervalAction(950));
                    reelActions.Add(new FuncIntervalAction(() => shineLine.StateMachine.SendEvent(new ParamEvent<string>($"shine_{animPos}")), true));
                    reelActions.Add(new EmptyIntervalAction(500));
                    // Starts the nudge animation on each stopped entity of this reel whose
                    // DrawableIndex is 1 or 2. Indices are offset by AdditionalUpLines, so they
                    // run from -AdditionalUpLines to LineCount - 1 - AdditionalUpLines.
                    reelActions.Add(new FuncIntervalAction(() =>
                    {
                        for (var animLineIndex = 0; animLineIndex < _reelEngine.InternalConfig.LineCount; animLineIndex++)
                        {
                            var entities = _reelEngine.GetReelStopedEntities(reelIndex, animLineIndex - (int)_reelEngine.InternalConfig.AdditionalUpLines, true);

                            foreach (var entity in entities)
                            {
                                if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1 ||
                                    entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 2)
                                {
                                    _reelEngine.StartAnimation(entity, "nudge");
                                }
                            }
                        }
                    }, true));
                    // Moves the reel by one symbol height, in the direction given by
                    // CalculateDestinationPosition.
                    reelActions.Add(new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), 40), true));
                    reelActions.Add(new EmptyIntervalAction(750));
                    // After a 750 wait, the same entities have their nudge animation stopped.
                    reelActions.Add(new FuncIntervalAction(() =>
                    {
                        for (var animLineIndex = 0; animLineIndex < _reelEngine.InternalConfig.LineCount; animLineIndex++)
                        {
                            var entities = _reelEngine.GetReelStopedEntities(reelIndex, animLineIndex - (int)_reelEngine.InternalConfig.AdditionalUpLines, true);

                            foreach (var entity in entities)
                            {
                                if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1 ||
                                    entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 2)
                                {
                                    _reelEngine.StopAnimation(entity, "nudge");
                                }
                            }
                        }
                    }, true));
                    // Holds the sequence until the interpolation system is no longer active, so
                    // the cache rotation below comes after the reel move.
                    reelActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                    reelActions.Add(new FuncIntervalAction(() =>
                    {
                        if (symbol.Positions.First() < 0)
                        {
                            var bottomEntity = _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, (int)_reelEngine.InternalConfig.LineCount - 1 - (int)_reelEngine.InternalConfig.AdditionalUpLines, true).FirstOrDefault();
                            for (var lineIndex = (int)_reelEngine.InternalConfig.LineCount - 1 - (int)_reelEngine.InternalConfig.AdditionalUpLines;
                                lineIndex > -_reelEngine.InternalConfig.AdditionalUpLines;
                                lineIndex--)
                            {
                                UpdateEntityCache(reelIndex, lineIndex, 
                                    _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex - 1, true).FirstOrDefault());
                            }

                            UpdateEntityCache(reelIndex, -(int)_reelEngine.InternalConfig.AdditionalUpLines, 
                                    bottomEntity);
                        }
                        else
                        {
                            var topEntity = _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, -(int)_reelEngine.InternalConfig.AdditionalUpLines, true).FirstOrDefault();
                            for (var lineIndex = -(int)_reelEngine.InternalConfig.AdditionalUpLines;
                                 lineIndex < (int)(_reelEngine.InternalConfig.LineCount - 1 - _reelEngine.InternalConfig.AdditionalUpLines);
                                 lineIndex++)
                            {
                                UpdateEntityCache(reelIndex, lineIndex,
                                    _reelEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex + 1, true).FirstOrDefault());
                            }

                            UpdateEntityCache(reelIndex, (int)_reelEngine.InternalConfig.LineCount - 1 - (int)_reelEngine.InternalConfig.AdditionalUpLines,
                                    topEntity);
                        }
                    }, true));

                    // The moving-wild sound is stopped and then replayed, running in parallel with
                    // the reel steps.
                    soundActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    soundActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));

                    // Both scene nodes return to their default state at the end of each move.
                    reelActions.Add(new FuncIntervalAction(() => horus.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
                    reelActions.Add(new FuncIntervalAction(() => shineLine.StateMachine.SendEvent(new ParamEvent<string>("default")), true));

                    actions.Add(new ParallelAction(new SequenceAction(reelActions), new SequenceAction(soundActions)));
                    // A 500 pause separates consecutive moves.
                    actions.Add(new EmptyIntervalAction(500));
                }
            }
            
            var nodeAnimation = new List<AbstractAction>();

            if (moveActions.Count > 0)
            {
                nodeAnimation.Add(new SequenceAction(moveActions));
            }

            nodeAnimation.Add(new SequenceAction(actions));

            return nodeAnimation.Count > 0 ? new SequenceAction(nodeAnimation) : new SequenceAction(new EmptyIntervalAction());
        }

        /// <summary>
        /// Returns a vertical offset of one symbol height: positive for a negative first position
        /// and negative otherwise, e.g. (0, 200) or (0, -200) when SymbolSize.Y is 200.
        /// </summary>
        private Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var direction = (symbolGroup.Positions.First() < 0) ? 1 : -1;
            return new Vector2D(0, direction * _reelEngine.ReelConfig.SymbolSize.Y);
        }

        /// <summary>
        /// The system shares the engine's entity engine, config and entity cache; the moving-wild
        /// sequence waits on its IsActive after each MoveReel.
        /// </summary>
        private void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };

            _positionInterpolateSystem.Register();
        }

        /// <summary>
        /// Replaces the cache slot for this reel and line with a one-element array; a null entity
        /// from FirstOrDefault is passed as an array holding null.
        /// </summary>
        private void UpdateEntityCache(int reel, int line, Entity entity)
        {
            _reelEngine.EntityCacheHolder.ReplaceEntity(reel, line, new []{entity});
        }
        
        /// <summary>
        /// True when the lists differ in length or in any element. Nullable ints compare equal when
        /// both are null, so [3, null] against [3, null] gives false.
        /// </summary>
        private bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            if (positions.Count == previousPositions.Count)
            {
                for (var index = 0; index < positions.Count; index++)
                {
                    if (positions[index] != previousPositions[index])
                    {
                        return true;
                    }
                }
                
                return false;
            }

            return true;
        }
    }
}
