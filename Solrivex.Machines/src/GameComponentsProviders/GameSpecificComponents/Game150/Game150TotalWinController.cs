/*
 * A total-win controller that differs from the base only by building a
 * Game150TotalWinMachineListener and passing two fixed true flags to the base constructor.
 */
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150
{
    public class Game150TotalWinController : TotalWinController
    {
        public Game150TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {

        }
        /// <summary>
        /// Replaces the base listener, so state-machine events reach the controller through the
        /// Game150 rules.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game150TotalWinMachineListener(container, this);
        }
    }
}
