/*
 * Watches slot spin responses and passes any level map result to LevelMapService.OnLevelUp. This
 * happens for normal, tutorial and modular spins, only while the service is enabled and only when
 * the response carries a non-null LevelMapEventResult. OnLevelUp is called before the base
 * handler, and the base handler's task is returned unchanged. The listener depends on the concrete
 * LevelMapService class rather than an interface.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
    public class LevelMapSlotListener : SlotsApiListenerBase
    {
        private readonly LevelMapService _levelMapService;

        public LevelMapSlotListener(LevelMapService levelMapService)
        {
            _levelMapService = levelMapService;
        }

        /// <summary>
        /// A disabled service or a missing LevelMapEventResult skips OnLevelUp, but the base OnSpin
        /// still runs in every case.
        /// </summary>
        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (_levelMapService.Enabled && result.LevelMapEventResult != null)
            {
                _levelMapService.OnLevelUp(result.LevelMapEventResult);
            }

            return base.OnSpin(request, result);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (_levelMapService.Enabled && result.LevelMapEventResult != null)
            {
                _levelMapService.OnLevelUp(result.LevelMapEventResult);
            }

            return base.OnTutorialSpin(request, result);
        }

        /// <summary>
        /// Modular spins use ModularSpinResultResponse but apply the same enabled and non-null
        /// checks before calling OnLevelUp.
        /// </summary>
        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            if (_levelMapService.Enabled && result.LevelMapEventResult != null)
            {
                _levelMapService.OnLevelUp(result.LevelMapEventResult);
            }

            return base.OnModularSpin(request, result);
        }
    }
}
