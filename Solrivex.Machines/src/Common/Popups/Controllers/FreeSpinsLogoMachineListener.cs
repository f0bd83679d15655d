/*
 * Decides when the free spins logo counter refreshes as the state machine changes state. Entering
 * begin free spins shows the full count. Recovery, acceleration and leaving the scatter state show
 * the count minus one. The checks read the current response from the provider's state machine, not
 * from the hook arguments.
 */
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class FreeSpinsLogoMachineListener : StateMachineListener
    {
        private readonly FreeSpinsLogoController _freeSpinsLogoController;
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        public FreeSpinsLogoMachineListener(ServiceContainer container, FreeSpinsLogoController freeSpinsLogoController)
            : base(container)
        {
            var gameStateMachineProv = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>();
            _gameStateMachine = gameStateMachineProv.GameStateMachine;
        
          _freeSpinsLogoController = freeSpinsLogoController;
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Skipped outside free spins and once the free spins event is "finished".
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                var internalRespinSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
              // && binds tighter than ||, so the update runs when there is no respin group, or
              // when respins have started and the counter has reached the group count, such as 3
              // of 3.
              if (internalRespinSpecGroup == null || internalRespinSpecGroup.RespinStarted && internalRespinSpecGroup.RespinCounter == internalRespinSpecGroup.Groups.Count)
                {
                    _freeSpinsLogoController.UpdateFreeSpinCount();
                }
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            _freeSpinsLogoController.UpdateFreeSpinCount();
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _freeSpinsLogoController.UpdateFreeSpinCountOnStart();
        }

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            // The null check guards the event read, and finished free spins leave the counter
            // unchanged.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event !="finished")
            {
                _freeSpinsLogoController.UpdateFreeSpinCount();
            }
        }
    }
}
