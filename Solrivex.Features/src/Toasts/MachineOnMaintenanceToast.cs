/*
 * Plays the maintenance toast on the Situations2 panel with the default delay. It shares the
 * displacement rule of the locked and coming-soon toasts, which hide through the same call.
 */
namespace Solrivex.Features.Toasts
{
    public class MachineOnMaintenanceToast : TemporaryToast, IDisplaceSupport
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_maintenance();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is MachineLockedToast || toast is MachineOnMaintenanceToast || toast is MachineComingSoonToast;
        }
    }
}
