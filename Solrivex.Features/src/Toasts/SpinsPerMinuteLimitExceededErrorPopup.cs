/*
 * Queues a new spin-limit toast on each Show and returns its result task, which completes with
 * true when that toast hides.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Toasts
{
    public class SpinsPerMinuteLimitExceededErrorPopup : ISpinsPerMinuteLimitExceededErrorPopup
    {
        private readonly IToastShower _toastShower;

        public SpinsPerMinuteLimitExceededErrorPopup(IToastShower toastShower)
        {
            _toastShower = toastShower;
        }

        public Task<bool> Show()
        {
            var toast = new SpinPerMinuteLimitExceededToast();
            _toastShower.QueryToast(toast);
            return toast.Result;
        }
    }
}
