/*
 * Runs each time the start or end free spins popup is shown. It reads the current spin response's
 * first special symbol group of Type RowAndLevelAndNameGroup and sends its SubType as a ParamEvent
 * to that popup's respin_type node, letting the node's state machine switch to the matching
 * variant. If no such group exists, no event is sent and the node keeps whatever state it had.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    /// <summary>
    /// Контролер для выбора показа типа фриспинов для игры Гипнодиски
    /// </summary>
    public class Game151FreespinPopupsController : StateMachineListener
    {
        private ExtendedEndFreeSpinsPopupProvider _endFreeSpinsPopupProvider;
        private ExtendedStartFreeSpinsPopupProvider _startFreeSpinsPopupProvider;        
        private Node _endType;
        private Node _startType;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        public Game151FreespinPopupsController(ServiceContainer container) : base(container)
        {
            // Both services must be the extended subclasses; otherwise the as cast yields null and
            // the View access below throws inside the constructor.
            _endFreeSpinsPopupProvider = container.GetService<EndFreeSpinsPopupProvider>() as ExtendedEndFreeSpinsPopupProvider;
            _startFreeSpinsPopupProvider = container.GetService<StartFreeSpinsPopupProvider>() as ExtendedStartFreeSpinsPopupProvider;
            // The respin_type nodes are resolved once here and reused on every show.
            _endType = _endFreeSpinsPopupProvider.View.View.FindById("respin_type");
            _startType = _startFreeSpinsPopupProvider.View.View.FindById("respin_type");
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _endFreeSpinsPopupProvider.View.Showed += OnEndFreeSpinsPopupShowed;
            _startFreeSpinsPopupProvider.View.Showed += OnBeginFreeSpinsPopupShowed;
        }
        public void OnEndFreeSpinsPopupShowed()
        {
            // Reads the response that is current when the popup appears; if several groups match,
            // FirstOrDefault takes the first.
            var sg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RowAndLevelAndNameGroup");
            if (sg != null)
            {
                _endType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(sg.SubType));
            }
        }

        public void OnBeginFreeSpinsPopupShowed()
        {
            var sg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RowAndLevelAndNameGroup");
            if (sg != null)
            {
                _startType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(sg.SubType));
            }
        }
    }
}
