/*
 * Shows the levels left until unlock on the Situations2 panel. Like the maintenance and
 * coming-soon toasts, it accepts those three types for displacement and hides through the same
 * panel call.
 */
namespace Solrivex.Features.Toasts
{
    public class MachineLockedToast : TemporaryToast, IDisplaceSupport
    {
        private readonly int _levelsToGo;

        public MachineLockedToast(int levelsToGo)
        {
            _levelsToGo = levelsToGo;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowUnlockAtLevel(_levelsToGo);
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
