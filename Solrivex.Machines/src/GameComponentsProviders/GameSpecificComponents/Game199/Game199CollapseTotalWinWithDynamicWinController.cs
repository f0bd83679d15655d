/*
 * Total-win controller that works like the base TotalWinController except that it installs a
 * Game199-specific state machine listener, handing it the container and the controller itself.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    public class Game199CollapseTotalWinWithDynamicWinController: TotalWinController
    {
        public Game199CollapseTotalWinWithDynamicWinController
            (ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false, bool isNeedLinesText = true)
            
            : base(buttonView, container, waysCount, isMatch3Game, isNeedLinesText, true)
        {
        }
        
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game199CollapseTotalWinWithDynamicWinMachineListener(container, this);
        }
    }
}
