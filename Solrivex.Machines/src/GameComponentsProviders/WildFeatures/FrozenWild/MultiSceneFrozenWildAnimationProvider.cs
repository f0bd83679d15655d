/*
 * Places frozen wild symbols on the reels for each special symbol group whose type equals the
 * configured marker. Hooks on the game state machine do the work: entering Stop builds the drop
 * actions from the current response, free spins recovery rebuilds them without animation, and the
 * end of free spins popup removes every marked entity. Each wild becomes an entity tagged with the
 * marker and a client marker, placed at its reel and line, optionally animated with sound, then
 * written into the entity cache. Two engine systems registered at initialization strip two
 * components from marked entities and keep the entity cache updated for them.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.Actions;
using ReelEngine.Utils;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild
{
    public class MultiSceneFrozenWildAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Second tag on every created entity; together with _marker it is how existing frozen
        /// wilds are found again, so a repeated stop skips them.
        /// </summary>
        protected const string FrozenWildClientMarker = "FrozenWildClientMarker";
        /// <summary>
        /// Each index yields a separate entity per wild position, so the number of entities is
        /// indexes times positions.
        /// </summary>
        protected readonly List<int> _drawableAnimationIndexes;
        protected readonly MultiSceneReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// Serves both as the SpecialSymbolGroup.Type to match and as the tag on the created
        /// entities.
        /// </summary>
        protected readonly string _marker;
        /// <summary>
        /// Delay before the wild actions start; applied only when the drop is animated.
        /// </summary>
        protected readonly int _preFrozenActionDuration;
        protected readonly string _iconShowState;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _animateIcon;
        protected readonly BaseSlotSoundController _slotSoundController;
        protected IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// When true, background music is paused while a wild animates and resumed after its
        /// animation stops.
        /// </summary>
        protected bool _pauseBgSound;

        /// <summary>
        /// The game engine must be a MultiSceneReelsEngine: the `as` cast would otherwise give null
        /// and reading IconAnimationHelper on the next lines would throw.
        /// </summary>
        public MultiSceneFrozenWildAnimationProvider(ServiceContainer container,
            List<int> drawableAnimationIndexes,
            string marker = "FrozenWild",
            bool animateIcon = true,
            int preFrozenActionDuration = 0,
            string iconShowState = "anim",
            bool pauseBgSound = false) : base(container)
        {
            _pauseBgSound = pauseBgSound;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _drawableAnimationIndexes = drawableAnimationIndexes;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _preFrozenActionDuration = preFrozenActionDuration;
            _iconShowState = iconShowState;
            _animateIcon = animateIcon;

            _marker = marker;
        }

        /// <summary>
        /// Systems are created before the state hooks are attached, so they are registered by the
        /// time any wild entity exists.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            CreateSystems(_marker);
            AttachActionsToGameStateMachine();
        }

        /// <summary>
        /// Each hook is put in front of the state's existing enter action, or in front of an empty
        /// action if there is none; the lambdas read CurrentResponse when they run, not when the
        /// hook is attached.
        /// </summary>
        protected virtual void AttachActionsToGameStateMachine()
        {
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_marker);

            // Recovery restores the wilds already earned without animation or sound, before the
            // recovery's own enter action runs.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false)),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());

            // On stop the pre-frozen hook and the wild drop run side by side, and only after both
            // does the previous stop action continue.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => new ParallelAction(PreFrozenAntion(_gameStateMachine.CurrentResponse), WildAction(_gameStateMachine.CurrentResponse, _animateIcon))),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());
        }

        /// <summary>
        /// Hook for subclasses to run an action alongside the wild drop on stop; it does nothing by
        /// default.
        /// </summary>
        protected virtual AbstractAction PreFrozenAntion(ISpinResponse currentResponse)
        {
            return new EmptyIntervalAction();
        }

        private void CreateSystems(string marker)
        {
            // Gets the marker and the two component names it removes from marked entities.
            var removeComponentSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };
            removeComponentSystem.Register();

            // Uses the component index of the marker, so cache updates in Replace mode apply to
            // the frozen wild entities.
            var updateEntityCacheRemovingSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine, _reelEngine.EntityCacheHolder, new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) }, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace) { UpdateOrder = 501 };
            updateEntityCacheRemovingSystem.Register();
        }

        /// <summary>
        /// Returns one action that drops every matching wild, or an empty action when the response
        /// has no matching groups.
        /// </summary>
        protected virtual AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            var symbols = GetSymbols(response);

            if (symbols == null || !symbols.Any())
            {
                return new EmptyIntervalAction();
            }

            var innerActions = new List<AbstractAction>();

            // Positions of all matching groups are flattened, so two groups sharing a cell still
            // produce only one entity per drawable index, because the existence check below
            // catches the second one.
            var positions = symbols.SelectMany(s => s.Positions);

            foreach (int drawableAnimationIndex in _drawableAnimationIndexes)
            {
                foreach (var position in positions)
                {
                    int reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
                    int lineIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);
                    if (_reelEngine.GetEntity(reelIndex, lineIndex, drawableAnimationIndex, _marker, FrozenWildClientMarker) != null)
                    {
                        continue;
                    }
                    // The entity is created now, while the action is being built, but it is only
                    // registered and shown when the action below runs.
                    var entity = _reelEngine.CreateEntity(reelIndex, lineIndex, drawableAnimationIndex, _iconResourceProvider, _marker, FrozenWildClientMarker);
                    var offset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                    entity.AddComponent<Vector2D>("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));
                    // Per entity: show it, wait for its animation, stop the animation, then
                    // replace its cache entry, in that order.
                    innerActions.Add(new SequenceAction(
                        // Add Entity
                        new FuncIntervalAction(() =>
                        {
                            // Registration must come before the Visible component and the
                            // animation start, which act on a live entity.
                            entity.Register();
                            entity.AddComponent("Visible", true);

                            if (animated)
                            {
                                if (_pauseBgSound)
                                {
                                    _slotSoundController.PauseBackgroundSound();
                                }

                                // Animate wild as soon as it is dropped/created
                                _reelEngine.StartAnimation(entity, _iconShowState);
                                // The sound is chosen by drawable index, so each index has its own
                                // icon sound.
                                _iconSoundModel.GetIconSound(drawableAnimationIndex).Play();
                            }
                        }),
                        // Wait the animation duration
                        new EmptyIntervalAction(animated ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0),
                        // Stop the last animation
                        new FuncIntervalAction(() => {
                            // The wait before this step is zero when not animated, so this step
                            // and the cache replace follow at once.
                            _reelEngine.StopAnimation(entity, _iconShowState);
                            
                            // stop pause music after animation

                            if (_pauseBgSound)
                            {
                                _slotSoundController.PlayBackgroundSound();
                            }

                        }),
                        // Change render state
                        new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace)
                        ));
                }
            }

            // All entities play at the same time; the optional pre-frozen delay comes first only
            // on an animated drop.
            return innerActions.Any() ? new SequenceAction(new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0), new ParallelAction(innerActions)) : new EmptyIntervalAction();
        }

        protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response)
        {
            var symbols = response.SpecialSymbolGroups;

            // Null-propagation gives null when the response has no groups, which WildAction treats
            // like an empty result.
            return symbols?.Where(p => p.Type == _marker);
        }
    }
}
