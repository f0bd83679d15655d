/*
 * Plays a moving-wild animation each time a spin enters the Stop state. The animation runs before
 * whatever Stop enter action was configured earlier. For each marker-type special symbol group
 * whose positions changed, it rewrites the reel's view indexes and slides the reel by a number of
 * symbol heights. It then waits for the interpolation system registered in the constructor and
 * refills the reel's entity cache with the wild's entity. The wild sound restarts alongside these
 * steps.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class MovingWildAnimationProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IReelsConfig _reelsConfig;
        private readonly IReelSoundModel _reelSoundsModel;

        private readonly string _marker;
        private readonly string _movingWildSoundName;

        private PositionInterpolateSystemWithCache _positionInterpolateSystem;

        public MovingWildAnimationProvider(ServiceContainer container, string marker, string movingWildSoundName)
            : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Captured before the replacement below, so the existing Stop behaviour still runs
            // after the animation.
            var currentAction = gameStateMachine.Stop.EnterAction;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _marker = marker;
            _movingWildSoundName = movingWildSoundName;
            // LazyAction builds the animation on entry, from the response current at that moment.
            gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => MovingWildAnimation(gameStateMachine.CurrentResponse)),
                currentAction);

            CreateSystems();
        }

        private Pulse.Actions.AbstractAction MovingWildAnimation(ReelEngine.NetAPI.SpinResponse response)
        {
            // The EmptyIntervalAction keeps the returned ParallelAction non-empty when no group
            // qualifies.
            var actions = new List<Pulse.Actions.AbstractAction> { new EmptyIntervalAction() };
            var specialSymbolGroups = response.SpecialSymbolGroups;
            var resultViewReels = response.ViewReels;

            var movingWilds = specialSymbolGroups?.Where(p => p.Type == _marker).ToList();
            if (movingWilds != null)
            {
                foreach (var symbol in movingWilds)
                {
                    // Only groups whose positions differ from their previous positions are
                    // animated.
                    if (!PositionShouldChange(symbol.Positions, symbol.PreviousPositions)) continue;

                    // An empty PreviousPositions list or a null first entry falls back to position
                    // 0 through GetValueOrDefault.
                    var previousIndex = symbol.PreviousPositions.FirstOrDefault();
                    var reel = _iconAnimationHelper.GetReelIndex(previousIndex.GetValueOrDefault());
                    var drawIndex = _iconAnimationHelper.GetDrawIndexes(previousIndex.GetValueOrDefault()).FirstOrDefault();


                    // Fills the reel with consecutive draw indexes from the wild's first draw
                    // index, e.g. 7 on a three-row reel gives 7, 8, 9.
                    for (var i = 0; i < response.ViewReels[reel].Count; i++)
                    {
                        response.ViewReels[reel][i] = drawIndex + i;
                    }

                    var parallelActions = new List<AbstractAction>();
                    var animationActions = new List<AbstractAction>();

                    // Per-iteration local captured by the lambdas below, which run later when the
                    // sequence plays.
                    var closureSymbol = symbol;


                    // The steps run in order: set win tapes, start the move, wait for
                    // interpolation to end, update the cache.
                    parallelActions.Add(new FuncIntervalAction(() => { _reelEngine.IconsEnumerator.SetWinTapes(reel, resultViewReels[reel]); }));

                    parallelActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelEngine.MoveReel(reel, CalculateDestinationPosition(closureSymbol), 20);
                    }));

                    // Holds the sequence until the reel move has finished, so the cache is not
                    // replaced mid-move.
                    parallelActions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));

                    parallelActions.Add(new FuncIntervalAction(() =>
                    {
                        UpdateEntityCache(reel, _iconAnimationHelper.GetEntities(closureSymbol.PreviousPositions.FirstOrDefault().GetValueOrDefault()).FirstOrDefault());
                    }));


                    // Stop then Play restarts the sound instance, in parallel with the reel
                    // sequence.
                    animationActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                    animationActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));

                    actions.Add(new ParallelAction(
                        new SequenceAction(parallelActions),
                        new SequenceAction(animationActions)));
                }
            }
            return new ParallelAction(actions);
        }

        private Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            var count = symbolGroup.Positions.Count - symbolGroup.PreviousPositions.Count;
            var position = symbolGroup.PreviousPositions.FirstOrDefault();
            var line = _iconAnimationHelper.GetLineIndex(position.GetValueOrDefault());
            var direction = line == 0 ? 1 : -1;
            return new Vector2D(0, direction * count * _reelEngine.ReelConfig.SymbolSize.Y);
        }

        private void CreateSystems()
        {
            // This is the only place _positionInterpolateSystem is assigned, so the wait condition
            // in MovingWildAnimation relies on the constructor having called CreateSystems.
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder) { UpdateOrder = 501 };
            _positionInterpolateSystem.Register();
        }

        private void UpdateEntityCache(int reel, Entity entity)
        {
            // Every line of the reel gets the same single-entity entry.
            for (var i = 0; i < _reelsConfig.LineCount; i++)
            {
                _reelEngine.EntityCacheHolder.ReplaceEntity(reel, i, new[] { entity });
            }
        }

        private bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            if (positions.Count == previousPositions.Count)
            {
                for (var i = 0; i < positions.Count; i++)
                {
                    var p1 = positions[i];
                    var p2 = previousPositions[i];
                    // Lists of different length count as changed. HasValue is compared too, so
                    // null versus 0 is a change even though both give 0 from GetValueOrDefault.
                    if (p1.GetValueOrDefault() != p2.GetValueOrDefault() || p1.HasValue != p2.HasValue)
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
