/*
 * Drives the state machine of the "super_spins_counter" node from the "SuperSpinsProgress" special
 * symbol group of the current spin response. Each event is a "target_N" or "target_N_recovery"
 * string built from the group's CollectCount. Entering Init sends the recovery form, and closing
 * the end-of-free-spins popup sends one of the two forms. When free spins begin, IncrementCounter
 * adds a counter update and a pause after that state's existing enter action.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134
{
    public class Game134SuperSpinsComponent
    {
        readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        readonly Node _gameNode;

        public Game134SuperSpinsComponent(ServiceContainer c)
        {
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = c.GetService<ISlotGame>().GameNode;
            // Looked up once here and captured by both handlers below. IncrementCounter looks the
            // node up again on each call.
            var counter = _gameNode.FindById("super_spins_counter");

            // When Init is entered with a SuperSpinsProgress group whose CollectCount is N, sends
            // "target_N_recovery". Without such a group nothing is sent.
            _gameStateMachine.Init.Entered += () =>
            {
                var response = _gameStateMachine.CurrentResponse;
                if (response.SpecialSymbolGroups != null &&
                    response.SpecialSymbolGroups.Any(g => g.Type == "SuperSpinsProgress"))
                {
                    var specialSuperSpins = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SuperSpinsProgress");
                    counter.StateMachine.SendEvent(new ParamEvent<string>($"target_{specialSuperSpins.CollectCount}_recovery"));
                }
            };

            // The state's existing enter action runs first, then the action that IncrementCounter
            // builds runs in the same sequence.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
            _gameStateMachine.BeginFreeSpins.EnterAction,
            new LazyAction(IncrementCounter));

            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                var response = _gameStateMachine.CurrentResponse;
                if (response.SpecialSymbolGroups != null &&
                    response.SpecialSymbolGroups.Any(g => g.Type == "SuperSpinsProgress"))
                {
                    var specialSuperSpins = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SuperSpinsProgress");
                    // A count of 0 sends plain "target_0". Any other count N sends the recovery
                    // form, for example 3 gives "target_3_recovery".
                    var nextState = specialSuperSpins.CollectCount == 0 ?
                        $"target_{specialSuperSpins.CollectCount}" :
                        $"target_{specialSuperSpins.CollectCount}_recovery";
                    counter.StateMachine.SendEvent(new ParamEvent<string>(nextState));
                }
            };    
        }

        /// <summary>
        /// Builds a counter update only when the response has no FreeSpinReBuyInfo, has a
        /// SuperSpinsProgress group and has a FreeSpinsInfo.Event of "started". In every other case
        /// it returns a zero-length wait, so the sequence moves on at once.
        /// </summary>
        private AbstractAction IncrementCounter()
        {
            var list = new List<AbstractAction>();

            var response = _gameStateMachine.CurrentResponse;
            if (response.FreeSpinReBuyInfo == null &&
                response.SpecialSymbolGroups != null &&
                response.SpecialSymbolGroups.Any(g => g.Type == "SuperSpinsProgress"))
            {
                var counter = _gameNode.FindById("super_spins_counter");
                var group = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SuperSpinsProgress");
                if (response.FreeSpinsInfo.Event == "started")
                {
                    // The event is sent when the sequence reaches this action, not when the action
                    // is built. A wait of 2700 follows it before the sequence goes on.
                    return
                        new SequenceAction(
                            new FuncIntervalAction(
                            () =>
                            {
                                // A CollectCount of 0 sends "target_10" instead of "target_0". Any
                                // other count N sends "target_N", for example 4 gives "target_4".
                                if (group.CollectCount == 0)
                                {
                                    counter.StateMachine.SendEvent(new ParamEvent<string>($"target_{10}"));
                                }
                                else
                                {
                                    counter.StateMachine.SendEvent(new ParamEvent<string>($"target_{group.CollectCount}"));
                                }
                            }, true),
                            new EmptyIntervalAction(2700)
                        );
                }
            }
            return new EmptyIntervalAction(0);
        }
    }
}
