 /*
  * Tracks whether the most recent spin response included a progressive jackpot won by the current
  * user. The listener registers itself with the slot API watcher on construction. Each of the
  * three spin callbacks overwrites IsJackpotWin from that response, so the flag only ever reflects
  * the latest spin.
  */
 using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders;
 using Solrivex.Network.Api.Slots.Dto;
using Pulse;

namespace Solrivex.Machines.Slots.Common.ApiListeners
{
    internal class EpicWinPopupApiListener : SlotsApiListenerBase
    {
        public bool IsJackpotWin { get; private set; }

        public EpicWinPopupApiListener(ServiceContainer container)
            : base()
        {
            IsJackpotWin = false;

            // Registration happens inside the constructor, so spin callbacks can arrive as soon as
            // construction finishes.
            var slotApi = container.GetService<ISlotApiWatcher>();
            slotApi.RegisterListener(this);
        }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            ProcessResult(result.ProgressiveJPShortInfo);
            // An already completed task is returned because the work is synchronous.
            return Task.FromResult(true);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            ProcessResult(result.ProgressiveJPShortInfo);
            return Task.FromResult(true);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            ProcessResult(result.ProgressiveJPShortInfo);
            return Task.FromResult(true);
        }

        private void ProcessResult(System.Collections.Generic.List<ProgressiveJPShortInfoDTO> results)
        {
            // A null list counts as no jackpot win. One entry with CurrentUserWin above zero is
            // enough to set the flag.
            IsJackpotWin = results != null && results.Any(jp => jp.CurrentUserWin > 0);
        }
    }
}
