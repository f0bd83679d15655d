/*
 * A total-win footer controller for this game that passes fixed true values for two extra base
 * flags. It replaces the base state machine listener with Game155TotalWinMachineListener and hands
 * it this controller, so the listener's win updates reach this footer.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

using Solrivex.Machines.Slots.Common.Footer.Listeners;

using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    public class Game155TotalWinController : TotalWinController
    {
        public Game155TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            this.StateMachineListener = new Game155TotalWinMachineListener(container, this);
        }
    }
}
