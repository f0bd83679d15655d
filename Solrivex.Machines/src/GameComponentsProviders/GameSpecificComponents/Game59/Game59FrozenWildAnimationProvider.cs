/*
 * Shows "frozen wild" overlay entities on the reels for every special symbol group whose Type
 * equals the marker, and ties this into the game state machine. `Initialize` registers two entity
 * systems keyed on the marker, then puts wild actions in front of the Init, Stop and
 * FreeSpinsRecovery enter actions, and removes marker entities when the end-of-free-spins popup is
 * entered. `WildAction` reads a spin response, creates one hidden entity per configured drawable
 * index and occupied cell that has none yet, and returns an action that reveals them, optionally
 * with animation and sound. The delegates given to `LazyAction` read `CurrentResponse` when
 * invoked, not at `Initialize`.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    using System.Collections.Generic;
    using System.Linq;

    using ReelEngine.Actions.Infra;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using ReelEngine.Utils;

    using Common;

    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Events;

    using reelengine.pcl.EntitySystems;
    using reelengine.pcl.src.GameComponentsProviders;

    using Solrivex.Machines.Slots.ReelsEngine;

    /// <summary>
    /// Creates "FrozenWild" special icon.
    /// </summary>
    public class Game59FrozenWildAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// This is passed with `_marker` to both `GetEntity` and `CreateEntity`, so the existence
        /// check and the creation use the same pair of markers.
        /// </summary>
        private const string FrozenWildClientMarker = "FrozenWildClientMarker";

        /// <summary>
        /// One overlay is created per index per position. An empty list creates nothing, and
        /// `WildAction` then returns an empty action.
        /// </summary>
        private readonly List<int> _drawableAnimationIndexes;

        protected readonly ReelsEngine  _reelEngine;
        private readonly   IconAnimationHelper _iconAnimationHelper;
        private readonly   IIconsSoundModel    _iconSoundModel;

        /// <summary>
        /// `_marker` is used three ways: to filter special symbol groups by Type, as the component
        /// the systems key on, and as the filter for removal at the end of free spins.
        /// </summary>
        protected readonly string                        _marker;
        /// <summary>
        /// This delay is applied before the parallel reveal, and only when the reveal is animated.
        /// </summary>
        private readonly   int                           _preFrozenActionDuration;
        private readonly   string                        _iconShowState;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _animateIcon;
        /// <summary>
        /// When true, each animated reveal pauses background sound as it starts and resumes it once
        /// the icon animation is stopped.
        /// </summary>
        private bool _pauseBgSound;
        private readonly BaseSlotSoundController _slotSoundController;

        /// <param name="container">ServiceContainer</param>
        /// <param name="drawableAnimationIndexes">List id indexes to animate</param>
        /// <param name="marker">Marker for animation entity</param>
        /// <param name="animateIcon">Define is need animate an icon after winning</param>
        /// <param name="preFrozenActionDuration">Wait time before showing "FrozenWild" icon</param>
        /// <param name="iconShowState">State animation id</param>
        /// <param name="pauseBgSound">Allow pausing background sound while clicking on icon animation</param>
        public Game59FrozenWildAnimationProvider(ServiceContainer container
                                               , List<int> drawableAnimationIndexes
                                               , string marker = "FrozenWild"
                                               , bool animateIcon = true
                                               , int preFrozenActionDuration = 0
                                               , string iconShowState = "anim"
                                               , bool pauseBgSound = false)
            : base(container)
        {
            _pauseBgSound = pauseBgSound;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _drawableAnimationIndexes = drawableAnimationIndexes;

            _reelEngine = (ReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _preFrozenActionDuration = preFrozenActionDuration;
            _iconShowState = iconShowState;
            _animateIcon = animateIcon;
            _marker = marker;
        }

        public override void Initialize()
        {
            base.Initialize();

            // The systems are registered before any actions are attached, so they already exist
            // when a wild action first runs.
            CreateSystems(_marker);
            AttachActionsToGameStateMachine();
        }

        protected virtual void AttachActionsToGameStateMachine()
        {
            // Every marker entity is cleared when free spins end, so frozen wilds do not carry
            // over.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_marker);

            // Recovery rebuilds the wilds without animation. This runs before the state's existing
            // enter action, and a null existing action is replaced by a zero-length one.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false))
                  , _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            // On Stop, the `PreFrozenAntion` hook runs in parallel with the reveal, and both
            // finish before the original Stop enter action starts.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(
                    new LazyAction(() => new ParallelAction(
                                       PreFrozenAntion(_gameStateMachine.CurrentResponse)
                                     , WildAction(_gameStateMachine.CurrentResponse, _animateIcon)))
                  , _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.Init.EnterAction =
                new SequenceAction(
                    new LazyAction(() => new ParallelAction(
                                       WildAction(_gameStateMachine.CurrentResponse, _animateIcon)))
                  , _gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(0));
        }

        /// <summary>
        /// This is an extension point for subclasses. By default it adds no time to Stop.
        /// </summary>
        protected virtual AbstractAction PreFrozenAntion(ISpinResponse currentResponse)
        {
            return new EmptyIntervalAction();
        }

        private void CreateSystems(string marker)
        {
            // Strips the two named components from entities carrying the marker. `UpdateOrder`
            // fixes when this system runs relative to the others.
            new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker, "AccelerationInterpolate", "BrakingCalculationInfo")
                {
                    UpdateOrder = 101
                }.Register();

            // Adds entities that carry the marker component to the reel engine's entity cache,
            // using `AddAsEquitable` for both mode arguments.
            new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder
                                      , new[] {_reelEngine.EntityEngine.GetComponentIndex(marker)}
                                      , UpdateEntityCacheMode.AddAsEquitable
                                      , UpdateEntityCacheMode.AddAsEquitable)
                {
                    UpdateOrder = 501
                }.Register();
        }

        protected AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            var symbols = GetSymbols(response);

            // `GetSymbols` yields null when the response has no special symbol groups. Null and
            // empty are both treated as "no wilds".
            if (symbols == null || !symbols.Any())
            {
                return new EmptyIntervalAction();
            }

            // The `SelectMany` is deferred, so it is enumerated again for each drawable index.
            var symbolPositions = symbols.SelectMany(s => s.Positions);

            var actions = new List<AbstractAction>();

            foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
            {
                foreach (int? c in symbolPositions)
                {
                    // The index is flat and row-major. With `ReelCount` 5, position 12 maps to col
                    // 2 and row 2.
                    int col = (int) (c % _reelEngine.ReelConfig.ReelCount);
                    int row = (int) (c / _reelEngine.ReelConfig.ReelCount);
                    // A cell that already has this index and these markers is skipped, so a
                    // repeated entry does not stack duplicates.
                    if (_reelEngine.GetEntity(col, row, drawableAnimationIndex, _marker, FrozenWildClientMarker) == null)
                    {
                        var entity = _reelEngine.CreateEntity(col, row, drawableAnimationIndex, _marker, FrozenWildClientMarker);
                        var reelOffset = _reelEngine.InternalConfig.ReelsOffset[col];

                        // Position is symbol size times column or row, plus that reel's offset.
                        // For a 200x160 symbol at col 2, row 1 with offset (10,5), this gives
                        // (410,165). The entity starts hidden.
                        entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * col + reelOffset.X, _reelEngine.ReelConfig.SymbolSize.Y * row + reelOffset.Y));
                        entity.AddComponent("Visible", false);

                        var cache = _reelEngine.EntityCacheHolder;
                        // The cached animation entities for the cell are fetched now, when the
                        // action is built, and captured by the closure below.
                        var entities = cache.GetAnimationEntities(col, row);

                        // Two branches run together. After 1000 ms the cached entities at the cell
                        // take the wild's drawable index. Meanwhile the new entity is registered,
                        // optionally animated with sound, made visible, held for its animation
                        // length, and stopped.
                        var action = new ParallelAction(
                                new SequenceAction(
                                    new EmptyIntervalAction(1000),
                                    new FuncIntervalAction(
                                        () =>
                                        {
                                            foreach (var e in entities)
                                            {
                                                // Since C# 5 each `foreach` iteration has its own
                                                // variable, so every closure keeps its own
                                                // `drawableAnimationIndex`.
                                                e.AddComponent("DrawableIndex", drawableAnimationIndex);
                                            }
                                        }, true))
                              , new SequenceAction(
                                    new FuncIntervalAction(
                                        () =>
                                        {
                                            entity.Register();
                                            if (animated)
                                            {
                                                if (_pauseBgSound)
                                                {
                                                    _slotSoundController.PauseBackgroundSound();
                                                }
                                                _reelEngine.StartAnimation(entity, _iconShowState);
                                                // ReSharper disable once AccessToModifiedClosure
                                                _iconSoundModel.GetIconSound(drawableAnimationIndex).Play();
                                            }
                                        })
                                  , new FuncIntervalAction(
                                        () =>
                                        {
                                            entity.AddComponent("Visible", true);
                                        })
                                  , new EmptyIntervalAction(animated ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0)
                                  , new FuncIntervalAction(
                                        () =>
                                        {
                                            _reelEngine.StopAnimation(entity, _iconShowState);
                                            if (_pauseBgSound)
                                            {
                                                _slotSoundController.PlayBackgroundSound();
                                            }
                                        })
                                ));
                        actions.Add(action);
                    }
                }
            }

            // All reveals start together after the pre-frozen delay, and that delay is 0 when the
            // reveal is not animated.
            if (actions.Any())
            {
                return new SequenceAction(
                    new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0),
                    new ParallelAction(actions));
            }

            return new EmptyIntervalAction();
        }

        protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response)
        {
            var specialsGroup = response.SpecialSymbolGroups;
            // The null-conditional returns null when `SpecialSymbolGroups` is null, which
            // `WildAction` handles as having no symbols.
            return specialsGroup?.Where(p => p.Type == _marker);
        }
    }
}
