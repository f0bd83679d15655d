/*
 * A server-error toast whose hiding completes its awaitable result, plus a popup service that
 * queues one and hands back that result task.
 */
using System.Threading.Tasks;
using Solrivex.Common;

namespace Solrivex.Features.Toasts
{
    public class ServerErrorToast : AwaitableToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_server_error();
        }

        protected override void HideToast(ToastsView view)
        {
            // Result is completed before the view hides, so awaiters resume as the toast goes
            // away.
            base.HideToast(view);
            view.ToastSituations_hide();
        }
    }

    public class ServerErrorPopup : IServerErrorPopup, IErrorPopup
    {
        private readonly IToastShower _toastShower;

        public ServerErrorPopup(IToastShower toastShower)
        {
            _toastShower = toastShower;
        }

        public Task<bool> Show(string message)
        {
            var toast = new ServerErrorToast();
            _toastShower.QueryToast(toast);
            // The task resolves to true once the toast hides.
            return toast.Result;
        }
    }
}
