/*
 * Game166 footer total-win controller. It forwards its arguments to the base controller with both
 * trailing flags set to true, and replaces the base state-machine listener with the Game166
 * listener through InitStateMachineListener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.TotalWin
{
    public class Game166TotalWinController : Solrivex.Machines.Slots.Common.Footer.Controllers.TotalWinController
    {
        public Game166TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
            bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // The listener receives this controller, and its state-machine callbacks drive the
            // footer display.
            StateMachineListener = new Game166TotalWinMachineListener(container, this);
        }
    }
}
