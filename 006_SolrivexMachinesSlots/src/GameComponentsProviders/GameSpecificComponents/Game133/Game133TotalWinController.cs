using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133TotalWinController : TotalWinController  
    {
        /// <summary>
        /// Shows totals without fade delay, keeps the view visible on start and sets credit
        /// instantly.
        /// </summary>
        public Game133TotalWinController(ITotalWinView buttonView, ServiceContainer container) : 
            base(buttonView, container, totalWinFadeDelay: 0, hideOnStart: false, setCreditInstantly: true, animateClearIncrease: true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game133TotalWinMachineListener(container, this);
        }
    }
}
