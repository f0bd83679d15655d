/*
 * Extends the dynamic-win total-win listener with one change. When the respin step from second to
 * last win lines is entered, it first runs the base handling and then activates the accelerate
 * button on the state machine.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    internal partial class TotalWinWithDynamicWinMachineListenerWithRespins : TotalWinWithDynamicWinMachineListener
    {
        public TotalWinWithDynamicWinMachineListenerWithRespins(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        protected override void OnRespinFromSecondToLastWinLinesEntered(ISpinResponse currentResponse,
            ISpinResponse previousResponse)
        {
            // The base handling runs first, so the button is activated only after the inherited
            // handling of this step is done.
            base.OnRespinFromSecondToLastWinLinesEntered(currentResponse, previousResponse);
            StateMachine.ActivateAccelerateButton();
        }
    }
}
