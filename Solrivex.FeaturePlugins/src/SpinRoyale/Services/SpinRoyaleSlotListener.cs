/*
 * Forwards Spin Royale progress from spin results to the manager. Regular, tutorial and modular
 * spins are each checked for a progress payload, which goes to ProcessProgress when present;
 * results without one pass through unchanged.
 */
#region

using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

#endregion

namespace Solrivex.FeaturePlugins.SpinRoyale.Services
{
    public class SpinRoyaleSlotListener : SlotsApiListenerBase
    {
        private readonly SpinRoyaleManager _featureManager;

        public SpinRoyaleSlotListener(SpinRoyaleManager featureManager)
        {
            _featureManager = featureManager;
        }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result.SpinRoyalProgress != null)
            {
                _featureManager.ProcessProgress(result.SpinRoyalProgress);
            }

            // Returns an already finished task rather than calling the base method, unlike the
            // other two handlers.
            return Task.FromResult(true);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (result.SpinRoyalProgress != null)
            {
                _featureManager.ProcessProgress(result.SpinRoyalProgress);
            }

            // Here the base method supplies the returned task, after progress has been forwarded.
            return base.OnTutorialSpin(request, result);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            if (result.SpinRoyalProgress != null)
            {
                _featureManager.ProcessProgress(result.SpinRoyalProgress);
            }

            return base.OnModularSpin(request, result);
        }
    }
}
