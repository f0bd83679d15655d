/*
 * Copies the turbo-win booster from each spin response into the shared TurboWinHolder before
 * passing the call on to the base listener. Regular, modular and tutorial spins are handled the
 * same way. A missing booster queue passes null to UpdateTurboWinInfo. TurboWinsViewController
 * registers this listener in OnStart and unregisters it in OnStop.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.TurboWins;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Machines.TurboWins
{
    public class TurboWinListener : SlotsApiListenerBase
    {
        private readonly TurboWinHolder _turboWinHolder;

        public TurboWinListener(TurboWinHolder turboWinHolder)
        {
            _turboWinHolder = turboWinHolder;
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            // The holder is updated before the base call, so anything that reacts to the holder
            // sees the new booster data.
            _turboWinHolder.UpdateTurboWinInfo(result.TurboWinsBoosterQueue?.Booster);
            return base.OnModularSpin(request, result);
        }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            _turboWinHolder.UpdateTurboWinInfo(result.TurboWinsBoosterQueue?.Booster);
            return base.OnSpin(request, result);
        }
        
        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            _turboWinHolder.UpdateTurboWinInfo(result.TurboWinsBoosterQueue?.Booster);
            return base.OnTutorialSpin(request, result);
        }
    }
}
