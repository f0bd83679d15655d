/*
 * Footer total win controller for Game143. It keeps the base behaviour but installs the game's own
 * state machine listener, so that listener decides when the total win is shown, added to or
 * hidden.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    public class Game143TotalWinController : TotalWinController
    {
        /// <summary>
        /// Passes true for both of the base constructor's trailing flags, which callers cannot
        /// change.
        /// </summary>
        public Game143TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }
        
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game143TotalWinMachineListener(container, this);
        }
    }
}
