/*
 * Total-win footer controller for this game. It passes fixed settings to the base
 * TotalWinController and replaces the default state-machine listener with
 * Game104TotalWinMachineListener, which also updates the total win for certain expand results when
 * the state machine enters Stop.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    public class Game104TotalWinController : TotalWinController
    {
        public Game104TotalWinController(ITotalWinView buttonView, ServiceContainer container) 
            : base(buttonView, container, 0, false, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game104TotalWinMachineListener(container, this);
        }
    }
}
