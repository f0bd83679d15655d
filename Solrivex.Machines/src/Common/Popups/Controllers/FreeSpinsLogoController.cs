/*
 * Sets the free spins counter on the logo view from the count of the current free spins group in
 * the state machine's current response. Its listener decides which of the two updates runs.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class FreeSpinsLogoController : BaseSlotController<FreeSpinsLogoView>, IStateMachineListenerController
    {
        public IStateMachineListener StateMachineListener { get; set; }

        public FreeSpinsLogoController(FreeSpinsLogoView view, ServiceContainer container)
            : base(view, container)
        {
            StateMachineListener = new FreeSpinsLogoMachineListener(container, this);
        }

        /// <summary>
        /// Shows one less than the group count, so a count of 10 displays 9; a missing count
        /// displays -1.
        /// </summary>
        public virtual void UpdateFreeSpinCount()
        {
            View.SetFreeSpinsCounter(StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1);
        }

        /// <summary>
        /// Shows the full group count, with no subtraction.
        /// </summary>
        public virtual void UpdateFreeSpinCountOnStart()
        {
            View.SetFreeSpinsCounter(StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault());
        }
    }
}
