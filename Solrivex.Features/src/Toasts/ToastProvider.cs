/*
 * Defers the choice of toast: Show awaits the factory function, then shows the returned toast with
 * the same view and config, and finishes when that toast finishes.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Toasts
{
    public class ToastProvider :ToastBase
    {
        private readonly Func<Task<ToastBase>> _provideFunc;

        public ToastProvider(Func<Task<ToastBase>> provideFunc)
        {
            _provideFunc = provideFunc;
        }

        public async Task<ToastBase> PrepareToast()
        {
            return await _provideFunc().ConfigureAwait(false);
        }

        public override async Task Show(ToastsView view, ToastConfig config)
        {
            var toast = await PrepareToast().ConfigureAwait(false);
            await toast.Show(view, config).ConfigureAwait(false);
        }
    }
}
