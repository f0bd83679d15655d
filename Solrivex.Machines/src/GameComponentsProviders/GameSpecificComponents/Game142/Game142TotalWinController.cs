/*
 * Footer total-win controller that keeps the base behaviour, passes true for both trailing base
 * constructor flags, and uses its own Game142 state machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142
{
    public class Game142TotalWinController : TotalWinController, ITotalWinController
    {
        public Game142TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) 
                : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }
        /// <summary>
        /// Overriding this is the only change from the base controller.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game142TotalWinMachineListener(container, this);
        }
    }
}
