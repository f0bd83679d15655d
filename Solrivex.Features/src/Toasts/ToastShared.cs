/*
 * Timed have-shared toast on the Situations panel, with the default delay and both close buttons.
 */
namespace Solrivex.Features.Toasts
{
    public class ToastShared : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_have_shared();
        }
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }
    }
}
