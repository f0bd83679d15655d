/*
 * Turns game state machine callbacks into calls on the free spins logo controller, so the logo
 * table, progress and win amount follow the spin flow. A stop passes true to the progress update
 * when it is entered and to the win update when it is left. Leaving the begin-free-spins popup
 * shows the table, passes false for progress and sets the win amount only for some responses. Free
 * spin recovery shows the table and restores progress and win together. Entering the end popup
 * hides the table in those same cases and always resets progress.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using MetroLog;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    internal class Game117FreeSpinsLogoMachineListener : FreeSpinsLogoMachineListener
    {
        private readonly Game117FreeSpinsLogoController _freeSpinsLogoController;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game117FreeSpinsLogoMachineListener(ServiceContainer container, 
            Game117FreeSpinsLogoController freeSpinsLogoController)
            : base(container, freeSpinsLogoController)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _freeSpinsLogoController = freeSpinsLogoController;
        }
        
        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _freeSpinsLogoController.UpdateProgressOnStop(true);
        }
        
        public override void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _freeSpinsLogoController.SetWinAmount(true);
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _freeSpinsLogoController.ShowTable();
            _freeSpinsLogoController.UpdateProgressOnStop(false);
            // The win amount is skipped when the response is not free spins or its free spins
            // event is "groupSwitched"; the same test guards hiding the table when the end popup
            // opens.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event != "groupSwitched")
                _freeSpinsLogoController.SetWinAmount(false);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _freeSpinsLogoController.ShowTable();
            _freeSpinsLogoController.UpdateProgressOnStop(true);
            _freeSpinsLogoController.SetWinAmount(false);
        }
        
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event != "groupSwitched")
                _freeSpinsLogoController.HideTable();
            _freeSpinsLogoController.ResetProgress();
        }
    }
}
