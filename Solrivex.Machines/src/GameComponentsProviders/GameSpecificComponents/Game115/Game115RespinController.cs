/*
 * Runs the respin feature of a slot game by splicing its own actions into the enter actions of
 * game state machine states and by subscribing to their Entered events. The constructor resolves
 * the game node, state machine and reel engine from the container, then wraps the existing state
 * actions. Response preprocessing runs before WaitAccelerationComplete, respin reset and reel
 * preparation run before Stop, icon swaps run after Animation and EndFreeSpinsPopup, and the
 * respin counter runs on Accelerate and FreeSpinsRecovery. PreprocessResponse rewrites the current
 * response's ViewReels in place, while the other methods build actions that change entity
 * DrawableIndex components, text node contents and scene state-machine events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Controller to manage game 115 respin
    /// </summary>
    public class Game115RespinController : ResponseDependentGameComponentProvider
    {
        private readonly ServiceContainer _container;

        /// <summary>
        /// Pool of icon ids that PreprocessResponse picks from at random for a held cell with no
        /// neighbouring cell equal to 1; it must hold at least one entry whenever that branch is
        /// reached, because an empty array makes the index out of range.
        /// </summary>
        private readonly int[] _replaceIconsUnderFrozenWildWith;

        /// <summary>
        /// Class, which manages game machine state  
        /// </summary>
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        private IIconEnumerator _iconEnumerator;

        /// <summary>
        /// Caches filled on first use by the RespinTextNode and RespinNode properties, so the scene
        /// is searched once rather than on every counter update.
        /// </summary>
        private List<BitmapTextNode> _respinTextNode;
        private Node _respinNode;

        protected readonly ReelsEngine _reelEngine;

        /// <summary>
        /// Collects every BitmapTextNode with id "respin_text" under the game node on first access
        /// and returns the cached list afterwards; a null lookup result is retried on the next
        /// access.
        /// </summary>
        protected List<BitmapTextNode> RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindAllById<BitmapTextNode>("respin_text");
                }
                return _respinTextNode;
            }
        }

        /// <summary>
        /// Finds the node with id "respin" on first access; its state machine receives the
        /// "default", "anim" and "respin" events sent by the counter and reset actions.
        /// </summary>
        protected Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                {
                    _respinNode = _root.FindById("respin");
                }
                return _respinNode;
            }
        }

        /// <summary>
        /// Node with id "sep_respins" whose state machine is switched between "respins" and
        /// "default" by the Entered handlers set up in the constructor.
        /// </summary>
        private Node _separators;
        private readonly Node _root;

        /// <summary>
        /// The original enter action runs first in each sequence, and a missing one is replaced by
        /// a zero-length EmptyIntervalAction so SequenceAction always gets a valid first step.
        /// ChangeIconsToRespinType is handed to LazyAction as a method returning an action, so it
        /// is not called while the subscription is made and its checks use the response current
        /// when the state is entered.
        /// </summary>
        protected virtual void CreateChangeIconsSubsriptions()
        {
            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
                new SequenceAction(
                    _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0),
                    new FuncIntervalAction(ChangeIconsToBaseType)
                );

            _gameStateMachine.Animation.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(0),
                    new LazyAction(ChangeIconsToRespinType)
                );
        }

        /// <summary>
        /// The counter action is placed before the original Accelerate action but after the
        /// original FreeSpinsRecovery action, so on recovery the restored state is entered before
        /// the counter text is set.
        /// </summary>
        protected virtual void CreateCounterSubscriptions()
        {
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(CounterOnAccelerateAction),
                _gameStateMachine.Accelerate.EnterAction
            );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(CounterOnRecoveryAction)
            );
        }

        /// <summary>
        /// Used only to pick a replacement icon from _replaceIconsUnderFrozenWildWith.
        /// </summary>
        private Random _random = new Random();

        public Game115RespinController(ServiceContainer container, int[] replaceIconsUnderFrozenWildWith) : base(container)
        {
            _container = container;
            _replaceIconsUnderFrozenWildWith = replaceIconsUnderFrozenWildWith;
            // Every node lookup in this class (separators, respin node, text nodes) searches under
            // this game node.
            _root = container.GetService<ISlotGame>().GameNode;
            _separators = _root.FindById("sep_respins");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            // The explicit cast throws InvalidCastException if the registered engine is not a
            // ReelsEngine, so this controller needs that engine type.
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;


            CreateChangeIconsSubsriptions();

            // Preprocessing is placed before the original action so the ViewReels edits are
            // finished before anything else in that state reads the response.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(PreprocessResponse),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0)
            );

            // Order matters: the respin node is reset, then edge-row entities are re-skinned, and
            // only then does the original Stop action run.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => ResetRespinMode()),
                new LazyAction(() => PrepareReels()),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
            );

            // A recovered session that is inside a "freeRespin" round gets the respin separators,
            // the same as a fresh round entering BeginFreeSpinsPopup below.
            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    _separators.StateMachine.SendEvent(new ParamEvent<string>("respins"));
                }
            };

            _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    _separators.StateMachine.SendEvent(new ParamEvent<string>("respins"));
                }
            };

            // Leaving any free spins round through the end popup always puts the separators back
            // to "default", whatever the round's name.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                _separators.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };

            CreateCounterSubscriptions();
        }
        /// <summary>
        /// Only for free spins responses with ViewReels whose round is "freeRespin" or whose event
        /// is "groupSwitched", it scans rows from -1 to LineCount inclusive, one row beyond each
        /// visible edge, and queues a DrawableIndex swap to 8 for the first stopped entity in rows
        /// -1 and 3. With LineCount 3, j runs -1, 0, 1, 2, 3, so the rows just above and below the
        /// visible window are affected.
        /// </summary>
        private AbstractAction PrepareReels()
        {
            List<AbstractAction> interval = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched")))
            {
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = -1; j < _reelEngine.ReelConfig.LineCount + 1; j++)
                    {
                        var entity = _reelEngine.GetStopedEntities(i, j).FirstOrDefault();
                        if ((j == -1 || j == 3) && entity != null)
                        {
                            interval.Add(
                                new SequenceAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        entity.RemoveComponent("DrawableIndex");
                                        entity.AddComponent("DrawableIndex", 8);
                                    })
                                )
                            );
                        }
                    }
                }
            }
            // The zero-length action keeps the parallel list non-empty when no entity qualifies.
            interval.Add(new EmptyIntervalAction(0));
            return new ParallelAction(interval);
        }

        /// <summary>
        /// Returns an action that sends "default" to the respin node only for a free spins response
        /// whose event is "finished" or "groupSwitched"; every other response gets a zero-length
        /// action.
        /// </summary>
        protected AbstractAction ResetRespinMode()
        {
            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")))
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Recovery reuses the accelerate logic, so a restored session shows the same respin node
        /// state and counter as a live spin.
        /// </summary>
        protected virtual AbstractAction CounterOnRecoveryAction()
        {
            return CounterOnAccelerateAction();
        }

        /// <summary>
        /// The guard sends "default" unless the response is free spins, is not a "groupSwitched" to
        /// a group other than "freeRespin", and is not the "finished" event of "freeRespin". For
        /// example, Event "groupSwitched" with Name "freeRespin" passes, while Event "finished"
        /// with Name "freeRespin" falls back to "default".
        /// </summary>
        protected virtual AbstractAction CounterOnAccelerateAction()
        {
            if (!(CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" ||
                    CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    && (CurrentResponse.FreeSpinsInfo.Event != "finished" ||
                    CurrentResponse.FreeSpinsInfo.Name != "freeRespin")))
            {
                return
                    new SequenceAction(
                       new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")))
                   );
            }

            // Only rounds named "freeRespin" get a counter; any other free spins round reaches the
            // "default" fallback at the end.
            if (CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                List<AbstractAction> actions = new List<AbstractAction>();
                // The displayed count comes from the group named "freeRespin" in FreeSpinGroups;
                // if there is none, a zero-length action is returned and the text is left
                // unchanged.
                var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
                if (rsGroup != null)
                {
                    // Because && binds tighter than ||, "groupSwitched" qualifies only together
                    // with Name "freeRespin", while "added" and "started" qualify on their own.
                    if ((CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" ||
                                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                            && CurrentResponse.FreeSpinsInfo.Event != "finished")
                    {
                        // "added" plays the "anim" state of the respin node; "started" and
                        // "groupSwitched" go straight to the "respin" state.
                        if (CurrentResponse.FreeSpinsInfo.Event == "added")
                        {
                            actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                        }
                        else if (CurrentResponse.FreeSpinsInfo.Event == "started" ||
                                CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                        {
                            actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
                        }
                        // All text nodes first show the full group Count, then after a pause of
                        // 1000 they show Count minus one; with Count 3 the text reads 3, then 2.
                        actions.Add(new FuncIntervalAction(
                            () =>
                            {
                                foreach (var node in RespinTextNode)
                                {
                                    node.Text = rsGroup.Count.ToString();
                                }
                            }));
                        actions.Add(new EmptyIntervalAction(1000));
                        actions.Add(new FuncIntervalAction(
                            () =>
                            {
                                foreach (var node in RespinTextNode)
                                {
                                    node.Text = (rsGroup.Count - 1).ToString();
                                }
                            }));
                    }
                    else
                    {
                        // For any other non-finished event, the respin state and the Count minus
                        // one value are set in one step without the pause; with Count 2 the text
                        // shows 1 at once.
                        if (CurrentResponse.FreeSpinsInfo.Event != "finished")
                        {
                            actions.Add(new FuncIntervalAction(
                               () =>
                               {
                                   RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));
                                   foreach (var node in RespinTextNode)
                                   {
                                       node.Text = (rsGroup.Count - 1).ToString();
                                   }
                               }));
                        }
                        else
                        {
                            // A "finished" event leaves the respin node and text as they are.
                            actions.Add(new EmptyIntervalAction(0));
                        }
                    }
                }
                else
                {
                    actions.Add(new EmptyIntervalAction(0));
                }
                return
                    new SequenceAction(
                       actions
                   );
            }

            return
                new SequenceAction(
                   new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")))
               );
        }

        /// <summary>
        /// Mutates CurrentResponse.ViewReels in place in three passes and returns a zero-length
        /// action, so all of the work happens when the LazyAction calls this method.
        /// </summary>
        private AbstractAction PreprocessResponse()
        {
            // A fake response that follows a "freeRespin" response has every visible cell set to
            // icon id 20.
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null
                && _gameStateMachine.CurrentResponse.IsFakeResponse
                && _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "freeRespin")
                {
                    for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                    {
                        for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                        {
                            _gameStateMachine.CurrentResponse.ViewReels[i][j] = 20;
                        }
                    }
                }
            }

            // The held-position pass runs only when both the previous and the current response
            // carry a "HoldedPositions" group and the previous round was not "freeRespin".
            bool hasHeldSymbolGroup = _gameStateMachine.PreviousResponse?.SpecialSymbolGroups != null
                        && _gameStateMachine?.CurrentResponse?.SpecialSymbolGroups != null
                        && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(arg => arg.Type == "HoldedPositions")
                        && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "HoldedPositions")
                        && _gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name != "freeRespin";

            if (hasHeldSymbolGroup)
            {
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                    {
                        // The engine's (reel, row) to position mapping is what the group Positions
                        // lists are compared against.
                        int pos = _reelEngine.GetPosition(i, j);
                        // A cell held in both responses and not equal to 1 becomes 1 if the cell
                        // above or below it is 1; otherwise it gets a random icon from the
                        // replacement pool. Rows are scanned top-down, so a change cascades: a
                        // reel [1, 5, 7] with rows 1 and 2 held becomes [1, 1, 1].
                        if (_gameStateMachine.CurrentResponse.ViewReels[i][j] != 1 &&
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(
                                arg => arg.Type == "HoldedPositions" && arg.Positions.Contains(pos)) &&
                            _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(
                                arg => arg.Type == "HoldedPositions" && arg.Positions.Contains(pos)))
                        {
                            if (j > 0 && _gameStateMachine.CurrentResponse.ViewReels[i][j - 1] == 1)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[i][j] = 1;
                            }
                            else if (j < _reelEngine.ReelConfig.LineCount - 1 && _gameStateMachine.CurrentResponse.ViewReels[i][j + 1] == 1)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[i][j] = 1;
                            }
                            else
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[i][j] = _replaceIconsUnderFrozenWildWith[_random.Next(0, _replaceIconsUnderFrozenWildWith.Length)];
                            }
                        }
                    }
                }
            }

            // The final pass touches only reels where some but not all cells equal 1.
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                bool hasNotHeldSymbols = _gameStateMachine.CurrentResponse.ViewReels[i].Any(arg => arg == 1);
                bool reelSameSymbols = _gameStateMachine.CurrentResponse.ViewReels[i].All(arg => arg == 1);
                if (hasNotHeldSymbols && !reelSameSymbols)
                {
                    // The top and bottom flags and the count are all read before any write, so
                    // changing row 0 does not affect the bottom decision. The pass works on a
                    // three-row column: antiCount is 3 minus the number of 1 cells.
                    bool top = _gameStateMachine.CurrentResponse.ViewReels[i][0] == 1;
                    bool bottom = _gameStateMachine.CurrentResponse.ViewReels[i][2] == 1;
                    int count = _gameStateMachine.CurrentResponse.ViewReels[i].Count(arg => arg == 1);
                    int antiCount = 3 - count;

                    // Examples: [1, 1, 5] gives antiCount 1, so row 0 becomes 31; [1, 5, 7] gives
                    // antiCount 2, so row 0 becomes 32; [5, 7, 1] gives antiCount 2, so row 2
                    // becomes 34.
                    if (top)
                    {
                        switch (antiCount)
                        {
                            case 1:
                                _gameStateMachine.CurrentResponse.ViewReels[i][0] = 31;
                                break;
                            case 2:
                                _gameStateMachine.CurrentResponse.ViewReels[i][0] = 32;
                                break;
                            default:
                                break;
                        }
                    }

                    if (bottom)
                    {
                        switch (antiCount)
                        {
                            case 1:
                                _gameStateMachine.CurrentResponse.ViewReels[i][2] = 33;
                                break;
                            case 2:
                                _gameStateMachine.CurrentResponse.ViewReels[i][2] = 34;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// For a "freeRespin" response with event "groupSwitched", "started" or "added", each
        /// stopped visible entity whose DrawableIndex is 12 or 13 gets a sequence: start the
        /// "transition" animation, wait for its duration, stop it, then set DrawableIndex to 14.
        /// All of these sequences run in parallel.
        /// </summary>
        protected virtual AbstractAction ChangeIconsToRespinType()
        {
            // The initial zero-length action keeps the ParallelAction valid when no entity
            // matches.
            var parallel = new List<AbstractAction>() { new EmptyIntervalAction(0) };
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                Index ComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                    {
                        Entity entity = _reelEngine.GetStopedEntities(i, j).FirstOrDefault();
                        if (entity != null)
                        {
                            // The index is read while the action list is built, so the choice of
                            // entities is fixed before any animation starts.
                            var index = entity.Get<int>(ComponentIndex);
                            if (index == 12 || index == 13)
                            {
                                var ser = new List<AbstractAction>();
                                ser.Add(new FuncIntervalAction(() =>
                                {
                                    _reelEngine.StartAnimation(entity, "transition");
                                }
                                    ));
                                ser.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transition")));
                                ser.Add(new FuncIntervalAction(() =>
                                {
                                    _reelEngine.StopAnimation(entity, "transition");
                                    entity.RemoveComponent("DrawableIndex");
                                    entity.AddComponent("DrawableIndex", 14);
                                }
                                ));
                                parallel.Add(new SequenceAction(ser));
                            }

                        }
                    }
                }
            }
            return new ParallelAction(parallel);
        }

        /// <summary>
        /// Runs only on the "finished" event of a free spins round and uses only the first
        /// "RestoredReels" group. Its Positions list holds one value per cell in row-major order,
        /// so entry i maps to reel i % ReelCount and row i / ReelCount; with ReelCount 5, i = 7
        /// gives reel 2, row 1.
        /// </summary>
        public virtual void ChangeIconsToBaseType()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
                return;

            var restoredReels = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "RestoredReels")?.ToList();
            var SingleSpinningIndex = _reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");
            if (restoredReels != null && restoredReels.Count != 0 && restoredReels.First() != null)
            {
                for (int i = 0; i < restoredReels.First().Positions.Count; i++)
                {
                    int reel = i % (int)_reelEngine.ReelConfig.ReelCount;
                    int row = i / (int)_reelEngine.ReelConfig.ReelCount;
                    int position = _reelEngine.GetPosition(reel, row);
                    var entities = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);

                    // A null entity list for any position ends the method, so cells later in the
                    // list keep their current icons.
                    if (entities == null)
                        return;

                    foreach (var entity in entities)
                    {
                        // The single-spinning flag is removed only when present, so entities that
                        // were never single-spun are left untouched.
                        if (entity.HasComponent<bool>(SingleSpinningIndex))
                        {
                            entity.RemoveComponent("SingleSpinningIndex");
                        }

                        // The restored value becomes the entity's DrawableIndex; a null entry
                        // gives 0 through GetValueOrDefault.
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), restoredReels.First().Positions[i].GetValueOrDefault());
                    }
                }
            }
        }
    }
}
