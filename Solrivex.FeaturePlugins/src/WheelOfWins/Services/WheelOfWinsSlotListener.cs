/*
 * Feeds wheel progress carried on slot responses into the manager. For pick bonus, regular,
 * tutorial and modular spins, the listener extracts the progress block and passes its State to
 * ProcessProgress. The virtual GetProgress accessors let a subclass read a different response
 * field.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.Services
{
    public class WheelOfWinsSlotListener : SlotsApiListenerBase
    {
        private readonly WheelOfWinsManager _manager;

        public WheelOfWinsSlotListener(WheelOfWinsManager manager)
        {
            _manager = manager;
        }
        /// <summary>
        /// One accessor per response type, each reading that response's WheelOfWinsProgress.
        /// </summary>
        protected virtual WheelOfWinsProgressResponse GetProgress(BonusInfoResponseDTO result) => result.WheelOfWinsProgress;
        protected virtual WheelOfWinsProgressResponse GetProgress<T>(SpinResultResponse<T> result) => result.WheelOfWinsProgress;
        protected virtual WheelOfWinsProgressResponse GetProgress<T>(ModularSpinResultResponse<T> result) => result.WheelOfWinsProgress;

        public override Task OnPickBonus(BonusPickRequest request, BonusInfoResponseDTO result)
        {
            // A missing progress block changes nothing. A block whose State is null is ignored by
            // ProcessProgress.
            if (GetProgress(result) != null)
            {
                _manager.ProcessProgress(GetProgress(result).State);
            }

            return base.OnPickBonus(request, result);
        }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (GetProgress(result) != null)
            {
                _manager.ProcessProgress(GetProgress(result).State);
            }

            // This handler returns a completed task instead of calling the base handler, unlike
            // the other three.
            return Task.FromResult(true);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            if (GetProgress(result) != null)
            {
                _manager.ProcessProgress(GetProgress(result).State);
            }

            return base.OnTutorialSpin(request, result);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            if (GetProgress(result) != null)
            {
                _manager.ProcessProgress(GetProgress(result).State);
            }

            return base.OnModularSpin(request, result);
        }
    }
}
