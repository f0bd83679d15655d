/*
 * Sets the machine name, then plays the unexpected-problem toast on the machine panel. It hides
 * with the same ToastMachine_hide call as the not-available and cannot-remove toasts.
 */
namespace Solrivex.Features.Toasts
{
    public class MachineUnexpectedProblemToast : TemporaryToast
    {
        private readonly string _machineName;

        public MachineUnexpectedProblemToast(string machineName)
        {
            _machineName = machineName;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.SetMachineName(_machineName);
            view.ToastMachine_unexp_problem();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastMachine_hide();
        }
    }
}
