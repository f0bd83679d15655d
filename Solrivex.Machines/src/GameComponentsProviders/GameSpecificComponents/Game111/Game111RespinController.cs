/*
 * Drives the respin counter and respin overlay for this game by wrapping the game state machine's
 * Init, Accelerate and FreeSpinsRecovery enter actions, so that its own action runs first and the
 * existing one runs after. PrepareReels runs on Init and resets the drawable of every entity on
 * the held positions of the current response. SetFreeSpins runs on Accelerate and on recovery,
 * reads the free-spin info of the current response and sends events to the "respin" node's state
 * machine while writing the remaining respin count into every "respin_txt" text node. When the end
 * free spins popup closes, the overlay is told to finish and go back to its default state.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using ReelEngine.GameComponents;
using System.Collections.Generic;
using Pulse.Entities;
using System;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game111RespinController : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Shared state machine whose current response feeds every decision in this class.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Filled on first access through RespinTextNode; null means not looked up yet.
        /// </summary>
        private List<BitmapTextNode> _respinTextNode;
        protected ReelsEngine _reelEngine;
        /// <summary>
        /// Filled on first access through RespinNode.
        /// </summary>
        private Node _respinNode;
        private readonly Node _root;

        /// <summary>
        /// Looks up every "respin_txt" node under the game node once and caches the list, so later
        /// text updates reuse the same nodes.
        /// </summary>
        private List<BitmapTextNode> RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindAllById<BitmapTextNode>("respin_txt").ToList();
                }
                return _respinTextNode;
            }
        }

        /// <summary>
        /// Looks up the "respin" node once and caches it; its state machine receives the respin,
        /// anim, respin_end and default events.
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

        public Game111RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>()
                .GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>()
                .GameStateMachine;
            // Builds a sequence with SetFreeSpins first and the previously set enter action
            // second; an empty action stands in when none was set, so the sequence always has two
            // steps.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new AbstractAction[] {
                new LazyAction(SetFreeSpins),
                _gameStateMachine.Accelerate.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0) });
            // PrepareReels is wrapped in a LazyAction, so it reads the response when Init is
            // entered and not when this constructor runs.
            _gameStateMachine.Init.EnterAction = new SequenceAction(new AbstractAction[] {
                new LazyAction(PrepareReels),
                _gameStateMachine.Init.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0) });
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // The end event is sent only for group switches or the freeRespin group; the
                // default event below is sent in every case, after it.
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin_end"));

                RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new AbstractAction[] {
                new LazyAction(SetFreeSpins),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0) });
        }

        /// <summary>
        /// Returns an empty action when the response has no "HoldPositions" group; otherwise it
        /// returns one step per stopped entity on each held position.
        /// </summary>
        private AbstractAction PrepareReels()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(
                g => g.Type == "HoldPositions"))
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }
            // Only the first "HoldPositions" group is used if several are present.
            var group = response.SpecialSymbolGroups.Where(
                g => g.Type == "HoldPositions").FirstOrDefault();
            var positions = group.Positions;
            var list = new List<AbstractAction>();

            foreach (var position in positions)
            {
                // A null position becomes index 0.
                var index = position.GetValueOrDefault();
                // Positions are flat indexes, read row by row: with 5 reels, index 12 gives reel X
                // = 12 % 5 = 2 and row Y = 12 / 5 = 2.
                var X = index % (int)_reelEngine.ReelConfig.ReelCount;
                var Y = index / (int)_reelEngine.ReelConfig.ReelCount;

                var entities = _reelEngine.GetReelStopedEntities(X, Y, true);
                foreach (var entity in entities)
                {
                    if (group.Positions.Contains(index))
                    {
                        list.Add(new Pulse.Actions.Interval.FuncIntervalAction(
                            () =>
                            {
                                // The work is deferred into the action, so the component is set
                                // when the sequence plays and not while it is being built.
                                entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 0);
                            }
                        , true));
                    }
                }
            }

            return new Pulse.Actions.SequenceAction(list);
        }

        /// <summary>
        /// Returns a sequence of overlay and counter steps for the current response; it is virtual
        /// so a subclass can replace it.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            // Taken together, these tests send only the default event unless the response is in
            // free spins, in the freeRespin group, and has an event other than "finished".
            if (!CurrentResponse.IsFreeSpins ||
                (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"
                    && CurrentResponse.FreeSpinsInfo.Name != "freeRespin") ||
                (CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                || CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new Pulse.Actions.SequenceAction(new AbstractAction[] {
                    new Pulse.Actions.Interval.FuncIntervalAction(
                        () => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true)
                    });
            }

            var actions = new List<AbstractAction>();
            // Counts come from the "freeRespin" entry in the free-spin groups; when there is none,
            // only an empty action is returned.
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                // Past the check above, this branch covers the "added", "started" and
                // "groupSwitched" events, and the else branch covers every other event.
                if ((CurrentResponse.FreeSpinsInfo.Event == "added" ||
                    CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                    && CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    // "added" plays the anim state and "started" plays respin_start; a group
                    // switch goes straight to the counter update.
                    if (CurrentResponse.FreeSpinsInfo.Event == "added")
                    {
                        actions.Add(
                            new Pulse.Actions.Interval.FuncIntervalAction(
                                () => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")), true));
                    }
                    else if (CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        actions.Add(
                            new Pulse.Actions.Interval.FuncIntervalAction(
                                () => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin_start")), true));
                    }
                    // The counter first shows the full count and then, after the 1000 pause, the
                    // count minus one: a Count of 3 shows "3" and then "2".
                    actions.Add(
                    new Pulse.Actions.Interval.FuncIntervalAction(
                        () =>
                        {
                            foreach (var tf in RespinTextNode)
                            {
                                tf.Text = (rsGroup.Count).ToString();
                            }
                        }, true));
                    actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(1000));
                    actions.Add(
                        new Pulse.Actions.Interval.FuncIntervalAction(
                            () =>
                            {
                                foreach (var tf in RespinTextNode)
                                {
                                    tf.Text = (rsGroup.Count - 1).ToString();
                                }
                            }, true));

                }
                else
                {
                    if (CurrentResponse.FreeSpinsInfo.Event != "finished")
                    {
                        actions.Add(
                        new Pulse.Actions.Interval.FuncIntervalAction(
                            () =>
                            {
                                // For other ongoing events the overlay goes to "respin1" and the
                                // counter shows one less than the group count straight away.
                                RespinNode.StateMachine.SendEvent(new ParamEvent<string>($"respin1"));
                                foreach (var tf in RespinTextNode)
                                {
                                    tf.Text = (rsGroup.Count - 1).ToString();
                                }
                            }, true));
                    }
                    else
                    {
                        actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
                    }
                }
            }
            else
            {
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            }
            return new Pulse.Actions.SequenceAction(actions);
        }
    }

}
