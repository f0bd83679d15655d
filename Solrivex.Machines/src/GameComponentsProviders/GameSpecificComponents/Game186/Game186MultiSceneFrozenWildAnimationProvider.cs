/*
 * Adds frozen-wild animations to a reel game by hooking the game state machine's stop, free-spins
 * recovery and end-of-free-spins popup states. On each reel stop it plays a freeze sound and a
 * "freeze" animation on the stopped symbols at the frozen positions, then creates marked wild
 * entities on top of them. At the end of free spins those marked entities are faded out and
 * removed, or rebuilt without animation when a group switch brings the game back to the "free"
 * group. The methods find the wild entities through the shared marker filter in the reel engine,
 * so entities created on one spin are found and skipped on later spins.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game186
{
    using Pulse;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ReelEngine;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using ReelEngine.Utils;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Solrivex.Machines.Slots.ReelsEngine;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115;

    /// <summary>
    /// Reuses the base class's marker, drawable indexes, icon state and sound settings, and
    /// replaces its state-machine wiring with the hooks below.
    /// </summary>
    public class Game186MultiSceneFrozenWildAnimationProvider : Game115MultiSceneFrozenWildAnimationProvider
    {
        /// <summary>
        /// Used at the end of free spins to switch icons back to their base type before wilds are
        /// removed or re-added.
        /// </summary>
        private Game115RespinController _respinController;
        /// <summary>
        /// The freeze sound always comes from the regular-spins sound model, even while free spins
        /// are running.
        /// </summary>
        private IReelSoundModel _reelSoundModel;

        public Game186MultiSceneFrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes,
                                                         string marker = "FrozenWild", bool animateIcon = true,
                                                         int preFrozenActionDuration = 0, string iconShowState = "anim",
                                                         bool pauseBgSound = false)
                                                         : base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState, pauseBgSound)
        {
            _respinController = container.GetService<Game115RespinController>();
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// Builds the freeze lead-in around placeWildAction: sound, freeze animations, a wait of
        /// one animation length, wild placement, then the sound and animations stop. It returns an
        /// empty action, with no sound, when no stopped symbol needs freezing.
        /// </summary>
        protected AbstractAction WrapWildAction(ISpinResponse currentResponse, AbstractAction placeWildAction)
        {
            var frozenReelIndexes = GetSymbols(currentResponse);
            var frozenEntities = new List<Entity>();

            if (frozenReelIndexes != null && frozenReelIndexes.Any())
            {
                var frozenPositionIds = frozenReelIndexes.SelectMany(s => s.Positions);
                foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
                {
                    foreach (var pos in frozenPositionIds)
                    {
                        // Position ids are split with the reel count, for example with 5 reels an
                        // id of 12 gives actualPosition 2 and reel 2, and an id of 7 gives 2 and
                        // 1.
                        var actualPosition = (int)(pos.Value % _reelEngine.ReelConfig.ReelCount);
                        var reel = (int)(pos.Value / _reelEngine.ReelConfig.ReelCount);

                        // A wild already placed at this spot by an earlier spin is skipped, so it
                        // is not frozen or created again.
                        if (_reelEngine.GetEntity(actualPosition, reel, drawableAnimationIndex, _marker, FrozenWildClientMarker) != null)
                            continue;

                        // The freeze plays on the symbol that stopped there; spots with no stopped
                        // entity are skipped.
                        var entities = _reelEngine.GetReelStopedEntities(actualPosition, reel);

                        var entity = entities?.FirstOrDefault();

                        if (entity == null)
                        {
                            continue;
                        }

                        frozenEntities.Add(entity);
                    }
                }
            }

            if (frozenEntities.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            // The same name is used to start, stop and time every freeze animation.
            var animationName = "freeze";
            var startAnimationActions = new List<AbstractAction>();
            foreach (var entity in frozenEntities)
            {
                // The foreach variable is a fresh variable on each pass, so each lambda animates
                // its own entity.
                startAnimationActions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, animationName)));
            }

            var stopAnimationActions = new List<AbstractAction>();
            foreach (var entity in frozenEntities)
            {
                stopAnimationActions.Add(new FuncIntervalAction(() => _reelEngine.StopAnimation(entity, animationName)));
            }

            // The wait uses the duration of the first entity only, and every freeze animation
            // shares that single wait.
            var animationDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(frozenEntities[0], animationName);
            var freezeSound = _reelSoundModel.GetSoundInstance("freeze");

            return new SequenceAction(
                new PlaySoundAction(freezeSound),
                new ParallelAction(startAnimationActions),
                new EmptyIntervalAction(animationDuration),
                placeWildAction,
                new StopSoundAction(freezeSound),
                new ParallelAction(stopAnimationActions));
        }

        /// <summary>
        /// Looks up the marked entities when it is called, starts "fade" on all of them, and waits
        /// for the fade length of the first drawable index.
        /// </summary>
        private AbstractAction PlayIconAnimation()
        {
            var frozenEntities = _reelEngine.EntityEngine.GetEntities(_reelEngine.EntityEngine.GetFilterByName(_marker)).Array;
            return new SequenceAction(
                new FuncIntervalAction(() => frozenEntities.ForEach(
                    (entity) => _reelEngine.StartAnimation(entity, "fade"))),
                new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(_drawableAnimationIndexes[0], "fade")));
        }

        /// <summary>
        /// Creates one wild entity per drawable index and free position. Each entity is set up now
        /// but only registered and shown when its action runs.
        /// </summary>
        protected virtual AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            var wildSymbol = GetSymbols(response);
            var animationEnabled = animated;
            // After a free-spins group switch the wilds appear at once, with no show animation,
            // sound or wait.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                animationEnabled = false;

            if (wildSymbol != null && wildSymbol.Any())
            {
                var wildActions = new List<AbstractAction>();
                var wildPositions = wildSymbol.SelectMany(s => s.Positions);
                foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
                {
                    foreach (var pos in wildPositions)
                    {
                        var actualPosition = (int)(pos.Value % _reelEngine.ReelConfig.ReelCount);
                        var reel = (int)(pos.Value / _reelEngine.ReelConfig.ReelCount);

                        if (_reelEngine.GetEntity(actualPosition, reel, drawableAnimationIndex, _marker, FrozenWildClientMarker) != null)
                            continue;

                        var replacedEntity = _reelEngine.GetReelStopedEntities(actualPosition, reel)?.FirstOrDefault();
                        // The entity's screen position is actualPosition times the symbol width
                        // plus that column's offset, and reel times the symbol height plus the
                        // offset's Y.
                        var entity = _reelEngine.CreateEntity(actualPosition, reel, drawableAnimationIndex, _iconResourceProvider, _marker, FrozenWildClientMarker);
                        var offset = _reelEngine.InternalConfig.ReelsOffset[actualPosition];
                        entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * actualPosition + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * reel + offset.Y));
                        wildActions.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                entity.Register();
                                if (replacedEntity != null)
                                {
                                    // The symbol under the wild is switched to drawable index 18
                                    // unless it already has it; the old component is removed
                                    // before the new one is added.
                                    if (replacedEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 18)
                                    {
                                        replacedEntity.RemoveComponent("DrawableIndex");
                                        replacedEntity.AddComponent("DrawableIndex", 18);
                                    }
                                }
                                entity.AddComponent("Visible", true);

                                if (animationEnabled)
                                {
                                    // With _pauseBgSound set, background music is paused during
                                    // the show animation and resumed after it.
                                    if (_pauseBgSound)
                                    {
                                        _slotSoundController.PauseBackgroundSound();
                                    }

                                    _reelEngine.StartAnimation(entity, _iconShowState);
                                    _iconSoundModel.GetIconSound(drawableAnimationIndex).Play("");
                                }
                            }),
                            new EmptyIntervalAction(animationEnabled ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0),
                             new FuncIntervalAction(() =>
                            {
                                _reelEngine.StopAnimation(entity, _iconShowState);

                                if (_pauseBgSound)
                                {
                                    _slotSoundController.PlayBackgroundSound();
                                }
                            }),
                            new reelengine.pcl.src.Actions.UpdateEntityCacheAction(Container, entity, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace, reelengine.pcl.EntitySystems.UpdateEntityCacheMode.Replace)));
                    }
                }

                // The pre-delay follows the caller's animated flag, not the group-switch override.
                // All wild sequences then run in parallel.
                return wildActions.Any()
                    ? new SequenceAction(
                        new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0),
                        new ParallelAction(wildActions)
                     )
                    : new EmptyIntervalAction();
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Chosen when the stop state is entered. It adds nothing after a free-spins group switch,
        /// or on a "freeRespin" response that follows a free-spins response not named "free".
        /// Otherwise the freeze lead-in wraps the wild placement.
        /// </summary>
        private AbstractAction OnStop()
        {
            if(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                        _gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name != "free")))
            {
                return new EmptyIntervalAction();
            }

            return WrapWildAction(_gameStateMachine.CurrentResponse, 
                new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, _animateIcon)));
        }

        /// <summary>
        /// Acts only when the current free-spins event is "finished". A "freeRespin" round with
        /// exactly two groups removes the marked wilds at once; any other finish fades them first,
        /// then removes them.
        /// </summary>
        private AbstractAction RemoveWildOnEndOfFreeSpins()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 2)
                {
                    return new FuncIntervalAction(() => _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, _marker));
                }

                return new SequenceAction(
                    PlayIconAnimation(),
                    new FuncIntervalAction(() => _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, _marker))
                );
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Rebuilds the wilds without animation when the game switches back to the "free" group.
        /// The event must be "groupSwitched", so this and the removal above never both act on the
        /// same response.
        /// </summary>
        private AbstractAction AddWildOnEndOfRespins()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return WildAction(_gameStateMachine.CurrentResponse, false);
            }

            return new EmptyIntervalAction();
        }

        protected override void AttachActionsToGameStateMachine()
        {
            // The existing popup enter action runs in parallel with this chain. After a 500 delay,
            // icons return to their base type, and then the removal and re-add checks run through
            // LazyAction against the response current at that time.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(500),
                    new FuncIntervalAction(() => _respinController.ChangeIconsToBaseType()),
                    new LazyAction(RemoveWildOnEndOfFreeSpins),
                    new LazyAction(AddWildOnEndOfRespins)
                )
            );

            // On recovery the marked wilds are rebuilt without animation before the recovery's own
            // enter action, or an empty action if it has none.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                        new SequenceAction(
                            new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false)),
                            _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());

            // The frozen-wild step runs after the stop state's existing enter action finishes.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                                     _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                                     new LazyAction(OnStop)
                                );
        }
    }
}
