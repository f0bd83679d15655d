/*
 * Base for toasts that show, wait until either their delay or a click task finishes, then hide.
 * Subclasses supply the visuals and may override the click task and the delay.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.Features.Toasts
{
    public abstract class TemporaryButtonToast : ToastBase
    {
        private readonly TaskCompletionSource<VoidType> _taskCompletionSource =
            new TaskCompletionSource<VoidType>();

        protected abstract void ShowToast(ToastsView view);
        protected abstract void HideToast(ToastsView view);

        public override async Task Show(ToastsView view, ToastConfig config)
        {
            ShowToast(view);
            // ConfigureAwait(false) means HideToast may run off the caller's context.
            await Task.WhenAny(Task.Delay(GetDelay(config)), ClickedTask.Task).ConfigureAwait(false);

            HideToast(view);
        }

        protected virtual TaskCompletionSource<VoidType> ClickedTask => _taskCompletionSource;

        protected virtual int GetDelay(ToastConfig config)
        {
            return config.Delay;
        }
    }
}
