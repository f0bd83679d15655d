/*
 * A TotalWinController that passes a fixed true as the base's last argument and installs a
 * CollapseTotalWinWithDynamicWinMachineListener bound to itself as its state machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    public class CollapseTotalWinWithDynamicWinController : TotalWinController
    {
        public CollapseTotalWinWithDynamicWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false, bool isNeedLinesText = true)
            : base(buttonView, container, waysCount, isMatch3Game, isNeedLinesText, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new CollapseTotalWinWithDynamicWinMachineListener(container, this);
        }
    }
}
