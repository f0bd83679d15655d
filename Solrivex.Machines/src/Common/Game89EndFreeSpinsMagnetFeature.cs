/*
 * When the end-of-free-spins popup is entered, this reads the MagnetStrength special symbol group
 * from the state machine's current response. It sends an event named after the group's collect
 * count to the magnet node inside that popup. The popup provider, the magnet node and the game
 * state machine are all looked up once, in the constructor.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    public class Game89EndFreeSpinsMagnetFeature : StateMachineListener
    {
        private Solrivex.Machines.Slots.GameComponentsProviders.EndFreeSpinsPopupProvider _freeSpinsPopupProvider;
        private Pulse.Scene.Node _view;
        private global::Pulse.Scene.Node _magnet;
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game89EndFreeSpinsMagnetFeature(ServiceContainer container) : base(container)
        {
            _freeSpinsPopupProvider = container.GetService<EndFreeSpinsPopupProvider>();
            _view = _freeSpinsPopupProvider.View.View;
            // The popup's view is expected to contain a node with id "magnet".
            _magnet = _view.FindById("magnet");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }
        
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var magnetNum = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "MagnetStrength");
            
            // If the response has no MagnetStrength group, no event is sent and the magnet keeps
            // its current state.
            if (magnetNum != null)
            {
                // For example, a CollectCount of 3 produces the event "magnet3".
                _magnet.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>($"magnet{magnetNum.CollectCount}"));
            }
        }
    }
}
