/*
 * Sets the machine title, then plays a coming-soon toast on the Situations2 panel. It treats
 * locked, maintenance and coming-soon toasts as displaceable, the same rule those two classes use.
 */
namespace Solrivex.Features.Toasts
{
    public class MachineComingSoonToast : TemporaryToast, IDisplaceSupport
    {
        private readonly string _title;

        public MachineComingSoonToast(string title)
        {
            _title = title;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.SetMachineName2(_title);
            view.ToastSituations2_comming_soon();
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
