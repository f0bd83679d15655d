/*
 * Total win controller for this game. It hands its view, container and ways count to the base
 * controller, always passes true as the last base argument, and installs this game's own state
 * machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin
{
    public class Game178TotalWinController : TotalWinController
    {
        public Game178TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container) =>
            StateMachineListener = new Game178TotalWinMachineListener(container, this);
    }
}
