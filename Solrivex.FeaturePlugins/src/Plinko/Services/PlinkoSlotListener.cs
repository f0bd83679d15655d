/*
 * Bridges slot spin results to Plinko. For regular, tutorial and modular spins, it passes any
 * Plinko progress state in the result to PlinkoService.UpdateProgress. Otherwise it returns an
 * already completed task. PlinkoService creates this listener with itself as the target and
 * registers it with the slot API watcher.
 */
using System.Threading.Tasks;

using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.Plinko.Services
{
    public class PlinkoSlotListener : SlotsApiListenerBase
    {
        private readonly PlinkoService _plinkoService;

        public PlinkoSlotListener(PlinkoService plinkoService)
        {
            _plinkoService = plinkoService;
        }

        #region Overrides of SlotsApiListenerBase

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result.PlinkoSpinProgressState != null)
            {
                // Returning the UpdateProgress task lets the caller await the progress update or
                // the refresh it may trigger.
                return _plinkoService.UpdateProgress(result.PlinkoSpinProgressState);
            }

            // A completed task stands in when the spin carries no Plinko progress.
            return Task.FromResult(true);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result.PlinkoSpinProgressState != null)
            {
                return _plinkoService.UpdateProgress(result.PlinkoSpinProgressState);
            }

            return Task.FromResult(true);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            if (result.PlinkoSpinProgressState != null)
            {
                return _plinkoService.UpdateProgress(result.PlinkoSpinProgressState);
            }

            return Task.FromResult(true);
        }

        #endregion
    }
}
