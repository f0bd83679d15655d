/*
 * Shows a no-options-to-buy toast for 4000 ms instead of the default 2000 ms. Only another toast
 * of the same type qualifies for displacement.
 */
namespace Solrivex.Features.Toasts
{
    public class ToastNoOptions : TemporaryToast, IDisplaceSupport
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_no_options_to_buy();
        }
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }
        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is ToastNoOptions;
        }
    }
}
