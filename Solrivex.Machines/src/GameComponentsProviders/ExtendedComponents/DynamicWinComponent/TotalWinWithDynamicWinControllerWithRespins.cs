/*
 * A TotalWinWithDynamicWinController whose state machine listener is a
 * TotalWinWithDynamicWinMachineListenerWithRespins bound to this controller; everything else is
 * inherited.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    public class TotalWinWithDynamicWinControllerWithRespins: TotalWinWithDynamicWinController
    {
        public TotalWinWithDynamicWinControllerWithRespins(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new TotalWinWithDynamicWinMachineListenerWithRespins(container,this);
        }
    }

}
