/*
 * Total-win controller that passes fixed settings (0, false, true, true) to the base constructor.
 * It overrides InitStateMachineListener to install a Game40TotalWinMachineListener bound to this
 * controller in place of the default listener.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    public class Game40TotalWinController : TotalWinController
    {
        public Game40TotalWinController(ITotalWinView buttonView, ServiceContainer container) 
            : base(buttonView, container, 0, false, true, true) { }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game40TotalWinMachineListener(container, this);
        }
    }
}
