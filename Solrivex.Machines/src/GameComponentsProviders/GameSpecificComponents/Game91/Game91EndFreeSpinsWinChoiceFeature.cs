/*
 * When the end-of-free-spins popup opens, reads the first ExpectWinning special symbol group from
 * the current response. It then sends an event named after that group's CollectCount to the
 * popup's win_choice node, so that node's state machine can select the matching view.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game91
{
    public class Game91EndFreeSpinsWinChoiceFeature : StateMachineListener
    {
        private readonly Node _winChoice;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game91EndFreeSpinsWinChoiceFeature(ServiceContainer container) : base(container)
        {
            var popupProvider = container.GetService<EndFreeSpinsPopupProvider>();
            Node view = popupProvider.View.View;
            _winChoice = view.FindById("win_choice");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse,
            ISpinResponse previousResponse)
        {
            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(x => x.Type == "ExpectWinning");
            // Nothing is sent when the response has no groups or none of type ExpectWinning; a
            // CollectCount of 3 sends "win_3".
            if (specialSymbol != null)
                _winChoice.StateMachine.SendEvent(new ParamEvent<string>($"win_{specialSymbol.CollectCount}"));
        }
    }
}
