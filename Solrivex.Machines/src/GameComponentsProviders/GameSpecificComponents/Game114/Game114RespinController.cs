/*
 * Drives the respin counter display and the edge symbols during "freeRespin" free spins. The
 * constructor wraps four state enter actions. Accelerate runs SetFreeSpins, which sends events to
 * the "respin" node and writes the remaining count into every "respin_txt" text node.
 * FreeSpinsRecovery and Stop run PrepareReels, which redraws the entities just outside the visible
 * rows. EndFreeSpinsPopup hides the counter 400 ms after entry, alongside its existing action.
 * Both scene nodes are found under the game root on first use and cached.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game114
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game114RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Filled on first read of RespinTextNode; every node in it gets the same counter text.
        /// </summary>
        private List<BitmapTextNode> _respinTextNode;
        protected ReelsEngine _reelEngine;
        /// <summary>
        /// Cached "respin" node; its state machine receives the counter events ("default", "anim",
        /// "respin_start", "respin1", "respin_end").
        /// </summary>
        private Node _respinNode;
        private readonly Node _root;

        private List<BitmapTextNode> RespinTextNode
        {
            get
            {
                // The lookup runs only while the field is still null, so the search happens at
                // most once per successful result.
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindAllById<BitmapTextNode>("respin_txt");
                }

                return _respinTextNode;
            }
        }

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


        public Game114RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine =
                (ReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>()
                    .GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // LazyAction builds SetFreeSpins on entry, from the response current at that moment,
            // ahead of any existing Accelerate action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(SetFreeSpins),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction()
            );
            // Recovery and Stop both prepare the reels before their earlier enter actions run.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => PrepareReels()),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction()
            );
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => PrepareReels()),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());
            // The 400 ms delay and HideRespinCounter run in parallel with the state's earlier
            // enter action, not before it.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction
            (
                new SequenceAction(
                    new EmptyIntervalAction(400),
                    new FuncIntervalAction(HideRespinCounter)
                ),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction
            );
        }

        private void HideRespinCounter()
        {
            // "respin_end" is sent only for a group switch or a "freeRespin" group. "default" is
            // always sent afterwards to return the node to its idle state.
            if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin_end"));
            RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private AbstractAction PrepareReels()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // Edge symbols change only for free spins responses that have view reels and are
            // either in the "freeRespin" group or report a group switch. Any other response yields
            // just the empty action.
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" ||
                 _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched"))
            {
                for (var reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    // Rows run from -1 to LineCount inclusive, one beyond each edge. For example,
                    // LineCount 3 gives rows -1 to 3, and only rows -1 and 3 are changed.
                    for (var lineIndex = -1; lineIndex < _reelEngine.ReelConfig.LineCount + 1; lineIndex++)
                    {
                        var entity = _reelEngine.GetStopedEntities(reelIndex, lineIndex)
                            .FirstOrDefault();
                        if ((lineIndex == -1 || lineIndex == 3) && entity != null)
                        {
                            // The drawable is replaced by removing the component and adding it
                            // back with id 8.
                            actions.Add(new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    entity.RemoveComponent("DrawableIndex");
                                    entity.AddComponent("DrawableIndex", 8);
                                })
                            ));
                        }
                    }
                }
            }

            // Guarantees the parallel action has at least one child when no entity matched.
            actions.Add(new EmptyIntervalAction());
            return new ParallelAction(actions);
        }

        protected virtual AbstractAction SetFreeSpins()
        {
            // The combined test reduces to this: show the idle "default" state unless the response
            // is free spins in the "freeRespin" group with an event other than "finished".
            if (!CurrentResponse.IsFreeSpins ||
                (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                 CurrentResponse.FreeSpinsInfo.Name != "freeRespin") ||
                (CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                 CurrentResponse.FreeSpinsInfo.Name == "freeRespin") ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new SequenceAction(
                    new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")))
                );
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            // The first group named "freeRespin"; its Count is the number shown on the counter.
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if ((CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started"
                                                                    || (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")) &&
                    CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    // "added" plays the counter animation, while "started" or a group switch plays
                    // the respin start animation.
                    if(CurrentResponse.FreeSpinsInfo.Event == "added")
                    {
                        actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                    }
                    else if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        actions.Add(new FuncIntervalAction(() =>
                            RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin_start"))));
                    }

                    // Shows Count, waits one second, then shows Count - 1. For example, Count 3
                    // displays 3 and then 2.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var textNode in RespinTextNode)
                        {
                            textNode.Text = rsGroup.Count.ToString();
                        }
                    }));

                    actions.Add(new EmptyIntervalAction(1000));

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var textNode in RespinTextNode)
                        {
                            textNode.Text = (rsGroup.Count - 1).ToString();
                        }
                    }));
                }
                else
                {
                    if (CurrentResponse.FreeSpinsInfo.Event != "finished")
                    {
                        // Any other event jumps straight to "respin1" and shows Count - 1 without
                        // the intermediate step.
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin1"));
                            foreach (var textNode in RespinTextNode)
                            {
                                textNode.Text = (rsGroup.Count - 1).ToString();
                            }
                        }));
                    }
                    else
                    {
                        actions.Add(new EmptyIntervalAction());
                    }
                }
            }
            else
            {
                // With no "freeRespin" group, the counter is left untouched.
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }
    }
}
