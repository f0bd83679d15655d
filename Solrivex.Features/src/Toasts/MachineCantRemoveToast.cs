/*
 * Timed cannot-be-removed toast on the machine panel, with the default delay and close buttons.
 */
namespace Solrivex.Features.Toasts
{
    public class MachineCantRemoveToast : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastMachine_cannot_be_removed();
        }
        protected override void HideToast(ToastsView view)
        {
            view.ToastMachine_hide();
        }
    }
}
