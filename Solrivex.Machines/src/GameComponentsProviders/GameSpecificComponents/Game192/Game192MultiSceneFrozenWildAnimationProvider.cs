/*
 * Adds Game192-specific steps to the shared frozen-wild animation flow. When the reels speed up,
 * wild positions that the sticky-wild transform already handled are removed first. The remaining
 * cells that have no frozen-wild entity are turned into a random low icon, and this runs in
 * parallel with the base class's pre-frozen and wild actions. The class also adds a non-animated
 * wild restore on free-spins recovery, and it clears marked entities once the end-of-free-spins
 * popup opens. Each hook is wrapped in a LazyAction, so it reads the response that is current when
 * the state is entered.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192
{
    internal class Game192MultiSceneFrozenWildAnimationProvider : MultiSceneFrozenWildAnimationProvider
    {
        /// <summary>
        /// The Game192 slot API, read for random low icon ids and for the sticky-wild transform
        /// positions.
        /// </summary>
        private IGame192SlotApiProvider _slotApi;

        public Game192MultiSceneFrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes, string marker = "FrozenWild", bool animateIcon = true, int preFrozenActionDuration = 0, string iconShowState = "anim", bool pauseBgSound = false)
            : base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState, pauseBgSound)
        {
            _slotApi = container.GetService<IGame192SlotApiProvider>();
        }

        /// <summary>
        /// Builds one action per drawable animation index and symbol position whose cell lacks a
        /// frozen-wild entity. The actions run in parallel after the pre-frozen delay, and an empty
        /// action is returned when there is nothing to do.
        /// </summary>
        protected virtual AbstractAction TranformIconUnder(ISpinResponse response, bool animated)
        {
            var symbols = GetSymbols(response);
            if (symbols != null && symbols.Any())
            {
                var buffer = new List<AbstractAction>();
                // This is a deferred query, so it is enumerated again for every animation index.
                var positions = symbols.SelectMany(s => s.Positions);
                foreach (var i in _drawableAnimationIndexes)
                {
                    foreach (var row in positions)
                    {
                        // Positions are flat and counted row by row across the reels. With 5
                        // reels, position 7 gives reel 7 % 5 = 2 and row 7 / 5 = 1.
                        var x = (int)(row % _reelEngine.ReelConfig.ReelCount); // reel number
                        var y = (int)(row / _reelEngine.ReelConfig.ReelCount); // position number
                        var z = i;
                        // Cells that already hold a frozen wild on this layer are left alone. Only
                        // the icon under a cell without one is replaced.
                        if (_reelEngine.GetEntity(x, y, z, _marker, FrozenWildClientMarker) == null)
                        {
                            var entity = _reelEngine.GetReelStopedEntities(x, y, true).First();
                            // The target icon is picked when the action is built, not when it
                            // runs.
                            int toIconId = _slotApi.GetRandomLow();
                            if (animated)
                            {
                                var anim1 = "minimize";
                                var anim2 = "minimize2";

                                var iconNode = entity.Get<Pulse.Scene.Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                                var fsm = iconNode.StateMachine;

                                // The "minimize2" state is used when the icon's state machine has
                                // it, otherwise "minimize". The wait that follows matches the
                                // chosen animation's length.
                                var animation = fsm.FindStateById(anim2) != null ? anim2 : anim1;
                                var duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, animation);
                                buffer.Add(new SequenceAction(
                                    new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, animation), doActionOnEnd: true),
                                    new EmptyIntervalAction(duration),
                                    new FuncIntervalAction(() =>
                                    {
                                        // The id swap happens only after the wait, so the
                                        // animation plays on the old icon before it is replaced
                                        // and stopped.
                                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, toIconId);
                                        _reelEngine.StopAnimation(entity, animation);
                                    }, doActionOnEnd: true
                                    )));
                            }
                            else
                            {
                                buffer.Add(new FuncIntervalAction(() => { Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, toIconId); }, doActionOnEnd: true));
                            }
                        }
                    }
                }
                if (buffer.Any())
                {
                    // When not animated the delay is 0, so replacements start at once.
                    return new SequenceAction(new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0), new ParallelAction(buffer));
                }
                else
                {
                    return new EmptyIntervalAction(0);
                }
            }
            return new EmptyIntervalAction(0);
        }

        protected override void AttachActionsToGameStateMachine()
        {
            // The 400 ms delay runs alongside the popup's own enter action, so marked entities are
            // removed shortly after the popup opens rather than after it.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(new SequenceAction(new EmptyIntervalAction(400), new FuncIntervalAction(() => _reelEngine.RemoveEntitiesByFilter(_marker))), _gameStateMachine.EndFreeSpinsPopup.EnterAction);
            // On recovery, wilds are placed without animation before the existing recovery action,
            // so the restored board shows them at once.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, animated: false)), _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(
                    () =>
                    {
                        // On the final free spin nothing is built, and only the existing
                        // Accelerate action runs.
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                        {
                            return new EmptyIntervalAction(0);
                        }

                        var transformedPositions = _slotApi.GetTransformStickyWildInfo().SelectMany(info => info.Positions).ToList();
                        var symbols = GetSymbols(_gameStateMachine.CurrentResponse);
                        if (symbols == null)
                        {
                            return new EmptyIntervalAction(0);
                        }

                        foreach (var symbol in symbols)
                        {
                            // Drops positions listed in the sticky-wild transform info from each
                            // symbol, so those cells get no frozen-wild or icon-replacement
                            // action.
                            symbol.Positions = symbol.Positions.Where(position => !transformedPositions.Contains(position.Value)).ToList();
                        }

                        // The pre-frozen action, the icon replacement and the wild action start
                        // together. All three run before the state's original Accelerate action.
                        return new ParallelAction(
                            PreFrozenAntion(_gameStateMachine.CurrentResponse),
                            TranformIconUnder(_gameStateMachine.CurrentResponse, _animateIcon),
                            WildAction(_gameStateMachine.CurrentResponse, _animateIcon));
                    }),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
        }
    }
}
