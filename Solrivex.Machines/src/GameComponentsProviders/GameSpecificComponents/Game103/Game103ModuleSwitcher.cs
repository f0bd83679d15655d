/*
 * Drives two scene-node state machines from the free-spin data in the spin responses: a level
 * switcher ("swichStates") and a reels frame ("fs_switcher"). The constructor puts builder actions
 * ahead of the enter actions of four free-spin states. It also resets the switcher to "default"
 * when the end popup state is exited. The "hot" round names map to step indices, and the switcher
 * advances by one "next" event per step, each followed by a 600 interval pause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103ModuleSwitcher
    {
        private ServiceContainer _container;
        protected readonly global::ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private ActionActivator _activator;
        private Node _switcherNode;
        private Node _reelsNode;

        /// <summary>
        /// Gives the number of "next" events the switcher needs from its starting level; hot1 maps
        /// to 0, so it never advances. FreeSpinsAction and BeginFreeSpinsPopupAction look up the
        /// current name with the indexer, so a name containing "hot" that is not a key here throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> steps = new Dictionary<string, int>()
        {
            {"hot1", 0},
            {"hot2", 1},
            {"hot3", 2},
            {"hot4", 3},
            {"hot5", 4},
        };

        public Game103ModuleSwitcher(ServiceContainer container)
        {
            _container = container;
            var _gameNode = container.GetService<ISlotGame>().GameNode;
            _switcherNode = _gameNode.FindById("swichStates");
            _reelsNode = _gameNode.FindById("fs_switcher");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Each builder reads CurrentResponse and returns a different action depending on it,
            // so it is wrapped in LazyAction instead of being called here. The new action runs
            // before the state's existing enter action.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(FreeSpinsAction), _gameStateMachine.FreeSpins.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(BeginFreeSpinsPopupAction), _gameStateMachine.BeginFreeSpinsPopup.EnterAction);
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(EndFreeSpinsPopupAction), _gameStateMachine.EndFreeSpinsPopup.EnterAction);
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(FreeSpinsRecoveryAction), _gameStateMachine.FreeSpinsRecovery.EnterAction);

            // Returns the switcher to "default" once the end popup closes, after the "next" steps
            // taken during the round.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => {
                _switcherNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };
        }


        /// <summary>
        /// The "added" and "started" events cause no level change. For other events in a hot round
        /// above hot1, the switcher advances by the current step minus the previous response's
        /// step; prev is 0 when the previous response is not free spins. Example: previous "hot2"
        /// (1) and current "hot4" (3) send two "next" events. If the current step is lower, count
        /// is negative and nothing is sent.
        /// </summary>
        private AbstractAction FreeSpinsAction()
        {
            var actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(0));
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new SequenceAction(actions);
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "hot1")
            {
                int next = steps[_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name];
                int prev = 0;
                if (_gameStateMachine.PreviousResponse.IsFreeSpins)
                {
                    // An unknown previous name leaves prev at 0, so the full current step is sent.
                    steps.TryGetValue(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name, out prev);
                }

                var count = next - prev;
                for (var i = 0; i < count; i++)
                {
                    actions.Add(new FuncIntervalAction(() => _switcherNode.StateMachine.SendEvent(
                                        new ParamEvent<string>("next")), true));
                    actions.Add(new EmptyIntervalAction(600));
                }
                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Switches the reels frame with "slot_fs_0" and then waits 1000. For rounds above hot1 it
        /// advances by the full step index, since the switcher starts from its first level here.
        /// Example: "hot3" sends two "next" events.
        /// </summary>
        private AbstractAction BeginFreeSpinsPopupAction()
        {
            var actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(0));
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot"))
            {
                actions.Add(new FuncIntervalAction(() => _reelsNode.StateMachine.SendEvent(
                                        new ParamEvent<string>("slot_fs_0")), true));
                actions.Add(new EmptyIntervalAction(1000));
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "hot1")
            {
                int next = steps[_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name];
                for (var i = 0; i < next; i++)
                {
                    actions.Add(new FuncIntervalAction(() => _switcherNode.StateMachine.SendEvent(
                                        new ParamEvent<string>("next")), true));
                    actions.Add(new EmptyIntervalAction(600));
                }

            }
            return new SequenceAction(actions);
        }

        private AbstractAction EndFreeSpinsPopupAction()
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            // && binds tighter than ||, so the "groupSwitched" check applies only when the
            // previous round was hot. A hot current round always switches the frame back with
            // "fs_slot_0".
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot") ||
                _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name.Contains("hot") && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                actions.Add(new FuncIntervalAction(() => _reelsNode.StateMachine.SendEvent(
                                        new ParamEvent<string>("fs_slot_0")), true));
                actions.Add(new EmptyIntervalAction(1000));

                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Recovery sets the level in one jump rather than stepping through it. After the frame
        /// switch it sends the round name plus "_r", for example "hot3_r", then waits as long as
        /// that state's enter action takes.
        /// </summary>
        private AbstractAction FreeSpinsRecoveryAction()
        {
            var actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(0));

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot"))
            {
                actions.Add(new FuncIntervalAction(() => _reelsNode.StateMachine.SendEvent(
                                        new ParamEvent<string>("slot_fs_0")), true));
                actions.Add(new EmptyIntervalAction(1000));
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "hot1")
            {
                // Held in a local so the deferred lambda sends the name read while building, not
                // whatever CurrentResponse holds later.
                var fsName = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
                actions.Add(new FuncIntervalAction(() => _switcherNode.StateMachine.SendEvent(
                                    new ParamEvent<string>(fsName + "_r")), true));
                // The duration is read from the switcher's "_r" state while the action is built.
                // The cast needs that state's enter action to be an AbstractIntervalAction.
                actions.Add(new EmptyIntervalAction((_switcherNode.StateMachine.FindStateById(fsName + "_r").EnterAction
                    as AbstractIntervalAction).Duration));
            }
            return new SequenceAction(actions);
        }
    }

}
