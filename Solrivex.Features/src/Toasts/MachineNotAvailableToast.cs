/*
 * Sets the machine name on the view, then plays the not-available toast on the machine panel. It
 * uses the default delay and close buttons and does not implement IDisplaceSupport.
 */
namespace Solrivex.Features.Toasts
{
    public class MachineNotAvailableToast : TemporaryToast
    {
        private readonly string _machineName;

        public MachineNotAvailableToast(string machineName)
        {
            _machineName = machineName;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.SetMachineName(_machineName);
            view.ToastMachine_not_available();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastMachine_hide();
        }
    }
}
