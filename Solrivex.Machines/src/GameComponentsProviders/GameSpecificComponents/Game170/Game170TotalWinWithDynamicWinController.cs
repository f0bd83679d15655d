using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    /// <summary>
    /// A total win controller that passes true for the base class's two trailing flags. It replaces
    /// the default state machine listener with the Game170 listener, which handles respin,
    /// multi-spin and collapsing results.
    /// </summary>
    internal class Game170TotalWinWithDynamicWinController : TotalWinController
    {
        public Game170TotalWinWithDynamicWinController(ITotalWinView buttonView, ServiceContainer container,
            int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        /// <summary>
        /// The listener receives this controller, so the listener's total win updates go back to
        /// this instance.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game170TotalWinWithDynamicWinMachineListener(container, this);
        }
    }
}
