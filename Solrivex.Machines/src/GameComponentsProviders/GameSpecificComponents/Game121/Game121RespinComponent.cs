/*
 * Keeps the respin counter text and the respin animation node in step with the free-spin state of
 * each response, by wrapping enter actions of the game state machine in its constructor. Stop runs
 * AddRespins, then the existing action, then the STOP features. Accelerate runs ResetRespinMode,
 * then SetFreeSpins, then the existing action. FreeSpinsRecovery adds SetFreeSpins after its own
 * action, and BeginFreeSpins runs its features first. Each step is a LazyAction over a delegate,
 * so the response is read through the delegate instead of at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121.RespinFeatures;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Fsm;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    public class Game121RespinComponent : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Pairs of trigger and feature; ProcessAction runs every feature whose trigger matches, in
        /// list order, so one trigger may map to several features.
        /// </summary>
        protected IList<KeyValuePair<Game121TriggerAction, Game121IFeatures>> GameFeatures;

        private ServiceContainer _container;

        private List<BitmapTextNode> _respinTextNode;
        private Node _respinNode;
        private readonly Node _root;

        /// <summary>
        /// Resolved on first use and then cached; every node with id respin_text is updated
        /// together by the counter steps. A null lookup is not cached, so the search repeats next
        /// time.
        /// </summary>
        private List<BitmapTextNode> RespinTextNode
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
        /// Same lazy lookup for the respin node whose state machine receives the "default", "anim"
        /// and "respin" events.
        /// </summary>
        private Node RespinNode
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

        public Game121RespinComponent(ServiceContainer container) : base(container)
        {
            // The scene root comes from the slot game service once; both node lookups search under
            // it.
            _root = container.GetService<ISlotGame>().GameNode;
            _container = container;

            // The STOP features are appended after the existing Stop behaviour.
            _gameStateMachine.Stop.EnterAction = new SequenceAction
            (
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(() => ProcessAction(Game121TriggerAction.STOP))
            );

            // SetFreeSpins is placed ahead of the existing Accelerate action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction
            (
                new LazyAction(SetFreeSpins),
                _gameStateMachine.Accelerate.EnterAction
            );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction
            (
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(SetFreeSpins)
            );

            // This second wrap of Stop goes in front of the one above, giving the order
            // AddRespins, original Stop action, STOP features.
            _gameStateMachine.Stop.EnterAction = new SequenceAction
            (
                new LazyAction(AddRespins),
                _gameStateMachine.Stop.EnterAction
            );

            // Wrapping again puts ResetRespinMode first, so Accelerate runs ResetRespinMode,
            // SetFreeSpins, then the original action; the null fallback here and below covers a
            // state that has no enter action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction
            (
                new LazyAction(() => ResetRespinMode()),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
            );

            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction
            (
                new LazyAction(() => ProcessAction(Game121TriggerAction.BEGINFREESPINS)),
                _gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction(0)
            );

            RegisterFeatures();
        }

        protected void RegisterFeatures()
        {
            // STOP maps to the update feature and BEGINFREESPINS to the respin-again feature, each
            // built from the shared service container.
            GameFeatures = new List<KeyValuePair<Game121TriggerAction, Game121IFeatures>>
            {
                new KeyValuePair<Game121TriggerAction, Game121IFeatures>(
                    Game121TriggerAction.STOP,
                    new Game121UpdateRespinFeature(_container)
                ),
                new KeyValuePair<Game121TriggerAction, Game121IFeatures>(
                    Game121TriggerAction.BEGINFREESPINS,
                    new Game121RespinAgainFeature(_container)
                ),
            };
        }

        /// <summary>
        /// Returns a zero-length action unless the response has special symbol groups and free-spin
        /// info named "freeRespin". Otherwise every feature registered for the trigger builds an
        /// action from those groups, and the actions are chained in order. A trigger with no
        /// feature yields an empty sequence.
        /// </summary>
        protected AbstractAction ProcessAction(Game121TriggerAction action)
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null
                || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            var features = GameFeatures.Where(arg => arg.Key == action);
            foreach (var keyValuePair in features)
            {
                var patternFeature = keyValuePair.Value;
                actions.Add(
                    patternFeature.ProcessFeature(_gameStateMachine.CurrentResponse.SpecialSymbolGroups)
                );
            }

            return new SequenceAction(actions);
        }

        protected AbstractAction ResetRespinMode()
        {
            // The respin node is sent "default" only when the response is a free spin whose info
            // reports "finished"; any other response gives a zero-length action.
            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins
                  && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                return new EmptyIntervalAction(0);
            }

            return new FuncIntervalAction
            (
                () => RespinNode.StateMachine.SendEvent
                (
                    new ParamEvent<string>("default")
                )
            );
        }

        /// <summary>
        /// Continues only for a free spin named "freeRespin" whose event is neither "finished" nor
        /// "groupSwitched"; any other response just resets the respin node to "default".
        /// </summary>
        protected virtual AbstractAction AddRespins()
        {
            if (!(CurrentResponse.IsFreeSpins
                  && !(CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                  && !(CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                  || CurrentResponse.FreeSpinsInfo.Name != "freeRespin"
                  )
            {
                return new SequenceAction
                (
                    new FuncIntervalAction
                    (
                        () => RespinNode.StateMachine.SendEvent
                        (
                            new ParamEvent<string>("default")
                        )
                    )
                );
            }

            var actions = new List<AbstractAction>();

            // The counter comes from the free-spin group named "freeRespin"; without that group
            // only the trailing zero-length action is returned.
            var rsGroup =
                CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                // The counter is shown for "added" and "started", and other events fall through to
                // the trailing empty action. Only "added" also plays "anim" first: a Count of 4
                // after an add animates, shows 4, then holds for the 1000-length pause.
                if ((CurrentResponse.FreeSpinsInfo.Event == "added"
                     || CurrentResponse.FreeSpinsInfo.Event == "started"
                    )
                    && CurrentResponse.FreeSpinsInfo.Event != "finished"
                )
                {
                    if (CurrentResponse.FreeSpinsInfo.Event == "added")
                    {
                        actions.Add
                        (
                            new FuncIntervalAction
                            (
                                () => RespinNode.StateMachine.SendEvent
                                (
                                    new ParamEvent<string>("anim")
                                )
                            )
                        );
                    }

                    actions.Add
                    (
                        new FuncIntervalAction
                        (
                            () =>
                            {
                                foreach (var brTextNode in RespinTextNode)
                                {
                                    brTextNode.Text = $"{rsGroup.Count}";
                                }
                            }
                        )
                    );

                    actions.Add
                    (
                    	new EmptyIntervalAction(1000)
                    );
                }
            }

            // Appended in every path so the returned sequence always has at least one child.
            actions.Add
            (
                new EmptyIntervalAction(0)
            );
            return new SequenceAction
            (
                actions
            );
        }

        /// <summary>
        /// Needs a free spin named "freeRespin" that is not "finished", like AddRespins, but
        /// "groupSwitched" is let through here; any other response resets the respin node to
        /// "default".
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!(CurrentResponse.IsFreeSpins
                  && !(CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                  || CurrentResponse.FreeSpinsInfo.Name != "freeRespin"
                  )
            {
                return new SequenceAction
                (
                    new FuncIntervalAction
                    (
                        () => RespinNode.StateMachine.SendEvent
                        (
                            new ParamEvent<string>("default")
                        )
                    )
                );
            }

            var actions = new List<AbstractAction>();

            var rsGroup =
                CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                // For "added", "started" and "groupSwitched" the counter shows Count, pauses, then
                // drops by one; "started" and "groupSwitched" also switch the node to "respin".
                // With Count 3 the text reads 3 and then 2.
                if ((CurrentResponse.FreeSpinsInfo.Event == "added"
                     || CurrentResponse.FreeSpinsInfo.Event == "started"
                     || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"
                    )
                    && CurrentResponse.FreeSpinsInfo.Event != "finished"
                )
                {
                    if (CurrentResponse.FreeSpinsInfo.Event == "started"
                        || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"
                    )
                    {
                        actions.Add
                        (
                            new FuncIntervalAction
                            (
                                () => RespinNode.StateMachine.SendEvent
                                (
                                    new ParamEvent<string>("respin")
                                )
                            )
                        );
                    }

                    actions.Add
                    (
                        new FuncIntervalAction
                        (
                            () =>
                            {
                                foreach (var brTextNode in RespinTextNode)
                                {
                                    brTextNode.Text = $"{rsGroup.Count}";
                                }
                            }
                        )
                    );

                    actions.Add
                    (
                        new EmptyIntervalAction(1000)
                    );

                    actions.Add
                    (
                        new FuncIntervalAction
                        (
                        	() =>
                            {
                                foreach (var brTextNode in RespinTextNode)
                                {
                                    brTextNode.Text = $"{rsGroup.Count - 1}";
                                }
                            }
                        )
                    );
                }
                else
                {
                    // For any other event the "respin" event is sent at once while this method
                    // builds the sequence, not when it plays, and the counter goes straight to
                    // Count minus 1.
                    if (CurrentResponse.FreeSpinsInfo.Event != "finished")
                    {
                        RespinNode.StateMachine.SendEvent
                        (
                            new ParamEvent<string>("respin")
                        );
                        actions.Add
                        (
                            new FuncIntervalAction
                            (
                                () =>
                                {
                                    foreach (var brTextNode in RespinTextNode)
                                    {
                                        brTextNode.Text = $"{rsGroup.Count - 1}";
                                    }
                                }
                            )
                        );
                    }
                    else
                    {
                        actions.Add
                        (
                            new EmptyIntervalAction(0)
                        );
                    }
                }
            }
            else
            {
                // Without a "freeRespin" group nothing is shown, and the zero-length action keeps
                // the sequence non-empty.
                actions.Add
                (
                    new EmptyIntervalAction(0)
                );
            }

            return new SequenceAction
            (
                actions
            );
        }
    }
}
