/*
 * Footer total-win controller for Game146, identical to the base except that it uses
 * Game146TotalWinMachineListener; it passes true for both trailing base flags.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    public class Game146TotalWinController : Common.Footer.Controllers.TotalWinController
    {
        public Game146TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
                : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game146TotalWinMachineListener(container, this);
        }
    }
}
