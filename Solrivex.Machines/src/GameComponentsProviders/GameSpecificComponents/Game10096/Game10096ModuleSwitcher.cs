/*
 * Switches the machine's layout module when free spins start or are recovered. The constructor
 * looks up the scene node with id "move_machine" once and subscribes to the Entered events of the
 * BeginFreeSpinsPopup and FreeSpinsRecovery states. On entry, each handler reads
 * FreeSpinsInfo.Name from the current response and sends a string event to that node's state
 * machine. The mapping is "free1" to "module_0", "free2" to "module_1" and "free3" to "module_2".
 * Any other name sends nothing. Both handlers share the same mapping, so a recovered session shows
 * the same module as one started normally.
 */
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Entities;
using Pulse.Events;
using reelengine.pcl;
using reelengine.pcl.src.Actions;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Common;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10096
{
    public class Game10096ModuleSwitcher
    {
        protected readonly ReelEngine.GameComponents.ReelsEngine ReelEngine;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        public Game10096ModuleSwitcher(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            var gameNode = container.GetService<ISlotGame>().GameNode;
            // Found once here; both handlers capture this reference.
            var moveMachine = gameNode.FindById("move_machine");
            // A plain Entered handler is used rather than an added EnterAction, so the event is
            // sent without joining the state's action sequence.
            _gameStateMachine.BeginFreeSpinsPopup.Entered += delegate 
            {
                // An unmatched name falls out of the switch and leaves the module unchanged.
                switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                {
                    case "free1":
                        moveMachine.StateMachine.SendEvent(new ParamEvent<string>("module_0"));
                        return;
                    case "free2":
                        moveMachine.StateMachine.SendEvent(new ParamEvent<string>("module_1"));
                        return;
                    case "free3":
                        moveMachine.StateMachine.SendEvent(new ParamEvent<string>("module_2"));
                        return;
                };
            };
            // Repeats the mapping for recovery, so reconnecting into free spins restores the
            // module for that round.
            _gameStateMachine.FreeSpinsRecovery.Entered += delegate
            {
                switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                {
                    case "free1":
                        moveMachine.StateMachine.SendEvent(new ParamEvent<string>("module_0"));
                        return;
                    case "free2":
                        moveMachine.StateMachine.SendEvent(new ParamEvent<string>("module_1"));
                        return;
                    case "free3":
                        moveMachine.StateMachine.SendEvent(new ParamEvent<string>("module_2"));
                        return;
                };
            };
        }
    }
}
