/*
 * Animates marked wild symbol groups that move between spins by nudging their reel before the Stop
 * state's own entry action runs. The constructor collects engine services and replaces the Stop
 * entry action with a sequence whose first step builds the nudge animation lazily from the current
 * reels state. It also registers two entity systems that drive the slide and cache the nudged
 * entities. For each marked group whose positions differ from the previous spin,
 * BuildMovingWildAction rewrites that reel's view indices and slides the reel by the offset from
 * CalculateDestinationPosition. It then waits for the interpolation system to go idle and pins the
 * moved entity to every line of the reel in the entity cache.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    /// <summary>
    /// Its behaviour is wired up in the constructor, so creating an instance is what hooks the Stop
    /// state and registers the systems.
    /// </summary>
    internal class Game107MovingWildAnimationProvider : GameComponentProvider
    {
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly global::ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IReelsConfig _reelsConfig;
        protected readonly IReelSoundModel _reelSoundsModel;
        protected readonly IReelsStateProvider _reelsStateProvider;
        /// <summary>
        /// Group types treated as moving wilds; a special symbol group is considered only when its
        /// Type is in this list.
        /// </summary>
        protected readonly List<string> _marker;
        /// <summary>
        /// When null, no sound actions are added and an empty action stands in for them.
        /// </summary>
        protected readonly string _movingWildSoundName;
        /// <summary>
        /// Assigned in CreateSystems; the ConditionAction in each nudge sequence polls IsActive on
        /// it to detect when the reel slide has finished.
        /// </summary>
        protected PositionInterpolateSystemWithCache _positionInterpolateSystem;
        /// <summary>
        /// Slot node searched for the nudge_reel_N nodes that receive the start_nudge event.
        /// </summary>
        protected Node _root;

        public Game107MovingWildAnimationProvider(ServiceContainer container, List<string> marker, string movingWildSoundName) : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var stopAction = gameStateMachine.Stop.EnterAction;

            _reelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            _reelSoundsModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _marker = marker;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _movingWildSoundName = movingWildSoundName;

            // The moving wild action runs first and the previous Stop entry action after it;
            // LazyAction defers BuildMovingWildAction until the state is entered, so it reads the
            // reels state of the spin that is stopping.
            gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildMovingWildAction), stopAction);

            CreateSystems();
        }

        protected virtual AbstractAction BuildMovingWildAction()
        {
            // With no reels state, an empty action is returned so the Stop sequence still
            // proceeds.
            if (_reelsStateProvider.ReelsState == null)
            {
                return new EmptyIntervalAction();
            }
            // Seeded with an empty action so the returned ParallelAction has a child even when no
            // group moves.
            List<AbstractAction> actions = new List<AbstractAction>
            { new EmptyIntervalAction() };
            var specialSymbolGroups = _reelsStateProvider.ReelsState.SpecialSymbolGroups;
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            // Null when the state carries no special symbol groups; in that case only the empty
            // action is returned.
            var moveGroups = specialSymbolGroups?.Where((p) => _marker.Contains(p.Type)).ToList();

            if (moveGroups != null)
            {
                foreach (SpecialSymbolGroup symbol in moveGroups)
                {
                    if (PositionShouldChange(symbol.Positions, symbol.PreviousPositions))
                    {
                        // The first previous position, or 0 when it is null, selects the reel and
                        // the draw index that the nudge starts from.
                        var reel = symbol.PreviousPositions.FirstOrDefault() ?? 0;
                        int reelIndex = _iconAnimationHelper.GetReelIndex(reel);
                        int lineIndex = _iconAnimationHelper.GetLineIndex(reel);
                        int drawIndex = _iconAnimationHelper.GetDrawIndexes(reel).FirstOrDefault();

                        //reset result view reels to wild
                        for (int i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                        {
                            // Each row of the reel gets consecutive draw indices from that start;
                            // e.g. draw index 12 on a three-row reel gives 12, 13, 14.
                            _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = drawIndex + i;
                        }

                        List<AbstractAction> nudge = new List<AbstractAction>();
                        List<AbstractAction> wildActions = new List<AbstractAction>();

                        // Captured by the lambdas below, which run later when the sequence plays
                        // rather than during this loop.
                        var closureSymbol = symbol;
                        nudge.Add(new FuncIntervalAction(() =>
                        {
                            var nudgeNode = _root.FindById($"nudge_reel_{reelIndex}");
                            nudgeNode?.StateMachine.SendEvent(new ParamEvent<string>("start_nudge"));
                        }));

                        //re add win backing to ensure we move over it
                        nudge.Add(new FuncIntervalAction(() => _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex])));

                        // MoveReel only starts the slide; the ConditionAction that follows holds
                        // the sequence until the interpolation system is no longer active.
                        nudge.Add(new FuncIntervalAction(() => _reelEngine.MoveReel(reelIndex, CalculateDestinationPosition(closureSymbol), 30)));
                        nudge.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                        nudge.Add(new FuncIntervalAction(() =>
                        {
                            var entities = _iconAnimationHelper.GetEntities(closureSymbol.PreviousPositions.FirstOrDefault() ?? 0);
                            // After the slide settles, the entity now at the group's first
                            // previous position is written into the cache for every line of this
                            // reel.
                            UpdateEntityCache(reelIndex, entities.FirstOrDefault());
                        }));
                        // sound
                        if (_movingWildSoundName != null)
                        {
                            // The sound is stopped and then played again, so each moving group
                            // starts it afresh.
                            wildActions.Add(new StopSoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                            wildActions.Add(new PlaySoundAction(_reelSoundsModel.GetSoundInstance(_movingWildSoundName)));
                        }
                        else
                        {
                            wildActions.Add(new EmptyIntervalAction());
                        }
                        // The nudge and its sound run side by side, and every moving group joins
                        // the same parallel list, so several reels nudge at the same time.
                        actions.Add(new ParallelAction(new SequenceAction(nudge), new SequenceAction(wildActions)));
                    }
                }
            }

            return new ParallelAction(actions);
        }

        protected virtual Vector2D CalculateDestinationPosition(SpecialSymbolGroup symbolGroup)
        {
            // position from numbers of positions above the initial position
            var nuLines = (symbolGroup.Positions.Count - symbolGroup.PreviousPositions.Count);
            var reel = symbolGroup.PreviousPositions.FirstOrDefault() ?? 0;
            var lineIndex = _iconAnimationHelper.GetLineIndex(reel);
            var direction = lineIndex == 0 ? 1 : -1;

            return new Vector2D(0, direction * nuLines * _reelEngine.ReelConfig.SymbolSize.Y);
        }

        protected virtual void CreateSystems()
        {
            // Interpolation runs at update order 501, so it updates before the cache system
            // registered next at 502.
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(_reelEngine.EntityEngine, _reelEngine.InternalConfig, _reelEngine.EntityCacheHolder) { UpdateOrder = 501 };
            _positionInterpolateSystem.Register();
            // Only entities carrying the NudgingEntity component are indexed, and both
            // UpdateEntityCacheMode arguments are Skip.
            new UpdateEntityCacheSystem(
                    _reelEngine.EntityEngine,
                    _reelEngine.EntityCacheHolder,
                    new Index[] { _reelEngine.EntityEngine.GetComponentIndex("NudgingEntity")},
                    UpdateEntityCacheMode.Skip,
                    UpdateEntityCacheMode.Skip)
                { UpdateOrder = 502 }.Register();
        }

        /// <summary>
        /// Each line of the given reel is replaced with a one-element array holding the entity, so
        /// the cache maps the whole reel to the single moved wild.
        /// </summary>
        protected void UpdateEntityCache(int reel, Entity entity)
        {
            // special case update cache and assign the moved entity to all lines in view
            for (int lineIndex = 0; lineIndex < _reelsConfig.LineCount; lineIndex++)
            {
                _reelEngine.EntityCacheHolder.ReplaceEntity(reel, lineIndex, new[] { entity });
            }
        }

        /// <summary>
        /// Checks the number of positions and previous positions. returns false if they are equal.
        /// </summary>
        protected virtual bool PositionShouldChange(IList<int?> positions, IList<int?> previousPositions)
        {
            // if we have the same number of groups check the positions. we may have added or removed a wild.
            if (positions.Count == previousPositions.Count)
            {
                // Equal-length lists are compared index by index as nullable ints, so null matches
                // only null; e.g. [3, 4] against [3, 5] returns true at index 1, while [3] against
                // [3] falls through to false.
                for (int i = 0; i < positions.Count; i++)
                {
                    int? j = positions[i];
                    int? j2 = previousPositions[i];

                    if (j != j2)
                    {
                        return true;
                    }
                }
                return false;
            }

            // different number of groups we can animate
            return true;
        }
    }
}
