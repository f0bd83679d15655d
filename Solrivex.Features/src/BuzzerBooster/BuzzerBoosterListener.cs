/*
 * Ties slot API traffic to the buzzer booster service. Machine start hooks fetch fresh booster
 * data from the server and then clear the win state. Spin hooks push the spin result's booster
 * game state into the service. Each hook first awaits the base implementation and does nothing
 * more when the feature is disabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.BuzzerBooster
{
    public class BuzzerBoosterListener : SlotsApiListenerBase
    {
        private readonly IBuzzerBoosterService _service;

        public BuzzerBoosterListener(IBuzzerBoosterService service)
        {
            _service = service;
        }

        public override async Task OnStartMachine<T>(StartMachineRequest request, MachineInfoDTO<T> result)
        {
            await base.OnStartMachine(request, result);
            if (_service.Enabled)
            {
                // Update must finish before UpdateState. If Update throws, the service has already
                // reset itself and the exception leaves this hook, so UpdateState is skipped.
                await _service.Update();
                _service.UpdateState(null);
            }
        }

        public override async Task OnStartModularMachine<T>(StartMachineRequest request, ModularMachineInfoDTO<T> result)
        {
            await base.OnStartModularMachine(request, result);
            if (_service.Enabled)
            {
                await _service.Update();
                _service.UpdateState(null);
            }
        }
        
        public override async Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            await base.OnModularSpin(request, result);
            if (_service.Enabled)
            {
                // A null result passes null, which clears the win state unless the service has
                // locked win state updates.
                _service.UpdateState(result?.BuzzerBoosterGameState);
            }
        }

        public override async Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            await base.OnSpin(request, result);
            if (_service.Enabled)
            {
                _service.UpdateState(result?.BuzzerBoosterGameState);
            }
        }

        public override async Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            await base.OnTutorialSpin(request, result);
            if (_service.Enabled)
            {
                _service.UpdateState(result.BuzzerBoosterGameState);
            }
        }
    }
}
