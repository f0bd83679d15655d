/*
 * Extends a respin controller by wrapping the enter actions of several game state machine states
 * with extra actions that drive the RespinNode counter and transform symbols. Each counter action
 * checks the current server response, and sometimes the previous one, and acts only while the
 * active free spins group is "freeRespin". In that case it moves RespinNode to "full", "dec" or
 * "static_N". Otherwise it returns an empty action or resets the node to "default". When free
 * spins finish, symbol ids from a "RestoredReels" group are written back onto the stopped
 * entities.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game186
{
    public class Game186RespinController : Game115RespinController
    {
        /// <summary>
        /// Used only to get the "transform" sound that plays around the symbol transforms.
        /// </summary>
        readonly IReelSoundModel _regularSpinsSoundModel;
        /// <summary>
        /// Name of a component. Any entity that carries it is left untouched when base symbols are
        /// restored.
        /// </summary>
        private readonly string _frozenWildMarker;

        /// <summary>
        /// Matches the "static_N" states that recovery sets, for example "static_3".
        /// </summary>
        private bool IsCounterStatic() => RespinNode.AnyActiveState(state => state.Id.StartsWith("static"));

        private bool IsCounterDefault() => RespinNode.AnyActiveState("default");

        public Game186RespinController(ServiceContainer container, string frozenWildMarker) : base(container, new int[] { 4, 5, 7, 8, 9, 10 })
        {
            _regularSpinsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _frozenWildMarker = frozenWildMarker;
        }


        /// <summary>
        /// Each subscription keeps the state's existing EnterAction and composes it with the new
        /// action, so the base behaviour still runs.
        /// </summary>
        protected override void CreateCounterSubscriptions()
        {
            // The counter action is passed to LazyAction as a delegate, so it is not built at
            // subscription time. It runs only after the original Stop action has finished.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(CounterOnStopAction));

            // The original popup action runs alongside a 500 ms wait. After the wait, the symbol
            // transform and the counter update start together.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new SequenceAction(
                    new EmptyIntervalAction(500),
                    new ParallelAction(
                        new LazyAction(ChangeIconsToRespinType),
                        new LazyAction(CounterOnBeginFreeSpinsPopupAction))
                )
            );

            // The ConditionAction comes first, so the counter update and the original accelerate
            // action are tied to the counter being in "default" or a "static" state.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new ConditionAction(() => IsCounterDefault() || IsCounterStatic()),
                new ParallelAction(
                    new LazyAction(CounterOnAccelerateAction),
                    _gameStateMachine.Accelerate.EnterAction));

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(CounterOnRecoveryAction));
        }

        /// <summary>
        /// Left empty, so no icon-change subscriptions are made. The respin transform is started
        /// from the popup subscription instead.
        /// </summary>
        protected override void CreateChangeIconsSubsriptions() { }

        /// <summary>
        /// Shows the "full" counter after a stop, but only when more respins were added while
        /// respins were already running.
        /// </summary>
        private AbstractAction CounterOnStopAction()
        {
            // The last clause alone rejects any name other than "freeRespin". So this guard passes
            // only when IsFreeSpins is true, Name is "freeRespin" and Event is not "finished". The
            // same guard appears in each counter action below.
            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name != "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new EmptyIntervalAction(0);
            }

            // The "freeRespin" group must also be present in FreeSpinGroups. Without it, nothing
            // is shown.
            var respinGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(freeSpinsGroup => freeSpinsGroup.Name == "freeRespin");

            if (respinGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            // The previous response was also in "freeRespin", so this "added" event happened
            // during respins rather than on entering them.
            if (CurrentResponse.FreeSpinsInfo.Event == "added" && PreviousResponse.IsFreeSpins &&
                PreviousResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                var actions = new List<AbstractAction>
                {
                    new ChangeStateAction(RespinNode, "full"),
                    new EmptyIntervalAction(RespinNode.GetStateDuration("full_1"))
                };

                return new SequenceAction(actions);
            }


            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// For a "freeRespin" response with event "groupSwitched", "started" or "added", scans
        /// every stopped entity on every reel and line. Symbols 13, 14 and 16 play "transition" and
        /// then become 12. Symbol 1 on a frozen position becomes 12 at once. All transforms run in
        /// parallel.
        /// </summary>
        protected override AbstractAction ChangeIconsToRespinType()
        {
            var actions = new List<AbstractAction>();

            ISoundInstance soundInstance;

            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                var drawableComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

                // SpecialSymbolGroups can be null. When there is no "FrozenPositions" group,
                // freezingPositions stays null and no symbol 1 is changed.
                var freezingGroup =
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "FrozenPositions");

                IList<int?> freezingPositions =
                    freezingGroup?.Positions;

                for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        var currPosition = _reelEngine.GetPosition(reel, line);

                        foreach (var entity in _reelEngine.GetReelStopedEntities(reel, line, false))
                        {
                            // The current symbol id is read from the DrawableIndex component.
                            int symbolId = entity.Get<int>(drawableComponentIndex);

                            if (symbolId == 13
                                || symbolId == 14
                                || symbolId == 16)
                            {
                                // The swap to 12 is delayed until the "transition" animation's own
                                // duration has passed, and that animation is stopped before the
                                // swap.
                                var subActions = new List<AbstractAction> {
                                    new FuncIntervalAction(() => { _reelEngine.StartAnimation(entity, "transition"); }, true),
                                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transition")),
                                    new FuncIntervalAction(() => {
                                        _reelEngine.StopAnimation(entity, "transition");
                                        // The component is removed and then added again with 12,
                                        // rather than set in place.
                                        entity.RemoveComponent("DrawableIndex");
                                        entity.AddComponent("DrawableIndex", 12);
                                    }, true)};

                                actions.Add(new SequenceAction(subActions));
                            }
                            else if (symbolId == 1 && freezingPositions != null && freezingPositions.Contains(currPosition))
                            {
                                // Frozen symbol 1 gets no animation; only its drawable id is
                                // swapped.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    entity.RemoveComponent("DrawableIndex");
                                    entity.AddComponent("DrawableIndex", 12);
                                }, true));
                            }
                        }
                    }
                }
            }

            // When no entity matched, no sound plays and an empty action is returned.
            if (actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                // The sound starts before the parallel transforms and stops only after the longest
                // one ends.
                soundInstance = _regularSpinsSoundModel.GetSoundInstance("transform");
                return new SequenceAction(new PlaySoundAction(soundInstance), new ParallelAction(actions), new StopSoundAction(soundInstance));
            }
        }

        public override void ChangeIconsToBaseType()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished")
            {
                // Every "RestoredReels" group is collected, but only the first one is read.
                var restoredReelsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .Where(s => s.Type == "RestoredReels")
                    .ToList() : null;

                Index spinningComponentIndex = _reelEngine.EntityEngine
                    .GetComponentIndex("SingleSpinningIndex");

                if (restoredReelsGroup != null && restoredReelsGroup.Count != 0 && restoredReelsGroup.First() != null)
                {
                    for (int i = 0; i < restoredReelsGroup.First().Positions.Count; i++)
                    {
                        int reel = i % (int)_reelEngine.ReelConfig.ReelCount;
                        int line = i / (int)_reelEngine.ReelConfig.ReelCount;

                        var pos = _reelEngine.GetPosition(reel, line);

                        var entities = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(pos);

                        // A null entity list ends the whole method, so positions after it are not
                        // restored.
                        if (entities == null) return;

                        foreach (var entity in entities)
                        {
                            // Entities marked with _frozenWildMarker keep their current symbol.
                            if (entity.HasComponent<bool>
                                (_reelEngine.EntityEngine.GetComponentIndex(_frozenWildMarker)))
                            {
                                continue;
                            }

                            // The single-spin component is removed before the symbol id is
                            // written.
                            if (entity.HasComponent<bool>(spinningComponentIndex))
                            {
                                entity.RemoveComponent("SingleSpinningIndex");
                            }

                            // A null position value is written as 0 by GetValueOrDefault.
                            entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"),
                                Enumerable.First(restoredReelsGroup).Positions[i].GetValueOrDefault());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the "full" counter as the popup opens. This happens when respins start, when the
        /// group switches into "freeRespin", or when respins are added while the previous response
        /// was in the "free" group.
        /// </summary>
        AbstractAction CounterOnBeginFreeSpinsPopupAction()
        {
            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name != "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new EmptyIntervalAction(0);
            }

            var respinGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(freeSpinsGroup => freeSpinsGroup.Name == "freeRespin");

            if (respinGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            // && binds tighter than ||. "started" or "groupSwitched" alone is enough, while
            // "added" also needs the previous response to be in "free".
            if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                CurrentResponse.FreeSpinsInfo.Event == "added" && PreviousResponse.IsFreeSpins &&
                PreviousResponse.FreeSpinsInfo.Name == "free" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                var actions = new List<AbstractAction>
                {
                    new ChangeStateAction(RespinNode, "full"),
                    new EmptyIntervalAction(RespinNode.GetStateDuration("full_1"))
                };

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Any response outside respins resets the counter to "default". A respin response with its
        /// group present moves it to "dec". A missing group leaves the counter as it is.
        /// </summary>
        protected override AbstractAction CounterOnAccelerateAction()
        {
            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name != "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new ChangeStateAction(RespinNode, "default");
            }

            FreeSpinsGroup respinGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups
                .FirstOrDefault(freeSpinsGroup => freeSpinsGroup.Name == "freeRespin");

            if (respinGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            return new ChangeStateAction(RespinNode, "dec");
        }

        /// <summary>
        /// Restores the counter after recovery. A group with Count 3 gives state "static_3", which
        /// IsCounterStatic then accepts, so Accelerate can proceed.
        /// </summary>
        protected override AbstractAction CounterOnRecoveryAction()
        {
            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name != "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new ChangeStateAction(RespinNode, "default");
            }

            var respinGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups
                .FirstOrDefault(x => x.Name == "freeRespin");

            if (respinGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            return new ChangeStateAction(RespinNode, $"static_{respinGroup.Count}");
        }
    }
}
