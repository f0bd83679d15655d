/*
 * Pairs an awaitable internet-lost toast, shown for 5000 ms, with a popup service that queues that
 * toast and returns its result task.
 */
using System.Threading.Tasks;
using Solrivex.Common;

namespace Solrivex.Features.Toasts
{
    public class NoInternetToast : AwaitableToast, IDisplaceSupport
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_internet_lost();
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 5000;
        }

        protected override void HideToast(ToastsView view)
        {
            // The base call completes Result with true, so awaiting callers resume once hiding
            // begins.
            base.HideToast(view);
            view.ToastSituations_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Only another no-internet toast qualifies.
            return toast is NoInternetToast;
        }
    }

    public class NoInternetPopup : INoInternetPopup, IErrorPopup
    {
        private readonly IToastShower _toastShower;

        public NoInternetPopup(IToastShower toastShower)
        {
            _toastShower = toastShower;
        }

        public Task<bool> Show(string message)
        {
            var toast = new NoInternetToast();
            _toastShower.QueryToast(toast);
            // Returns the toast's task, which completes with true when the toast hides.
            return toast.Result;
        }
    }
}
