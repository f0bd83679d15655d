/*
 * Connects slot spins to the farm. The slot watcher calls this listener after regular, tutorial
 * and modular spins, and any farm progress in the result is passed to
 * FarmHlService.UpdateProgress; spins without farm progress complete at once.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Services
{
    public class FarmSlotListener: SlotsApiListenerBase
    {
        private readonly FarmHlService _farmHlService;

        public FarmSlotListener(FarmHlService farmHlService)
        {
            _farmHlService = farmHlService;
        }

        public override bool NeedToWait<T>(SpinResultResponse<T> result)
        {
            // Asks the watcher to wait only for results that carry farm progress.
            return result.FarmOfFunSpinProgress != null;
        }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            // Returns an already completed task when there is no farm progress to apply.
            return result.FarmOfFunSpinProgress != null ?
                _farmHlService.UpdateProgress(result.FarmOfFunSpinProgress) :
                Task.FromResult(true);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            return result.FarmOfFunSpinProgress != null ?
                _farmHlService.UpdateProgress(result.FarmOfFunSpinProgress) :
                Task.FromResult(true);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            return result.FarmOfFunSpinProgress != null ?
                _farmHlService.UpdateProgress(result.FarmOfFunSpinProgress) :
                Task.FromResult(true);
        }
    }
}
