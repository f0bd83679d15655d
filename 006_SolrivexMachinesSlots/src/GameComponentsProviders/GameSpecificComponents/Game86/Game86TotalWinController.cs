namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game86
{
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Views;
    using Pulse;

    public class Game86TotalWinController : TotalWinController

    {
        /// <summary>
        /// Counts straight to the final value, with no animation and no increment.
        /// </summary>
        public Game86TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, animDuration: 0, increment: false, startCountGame: true, updateString: true)
       {
        }

        /// <summary>
        /// Uses the game's own listener to choose which states update the total win.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            this.StateMachineListener = new Game86TotalWinMachineListener(container, this);
        }
    }
}
