/*
 * Total-win controller that differs from its base only in the state machine listener it installs,
 * Game135TotalWinMachineListener, with fixed values passed to the base constructor.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    internal class Game135TotalWinController : TotalWinController
    {
        #region constructors 
        public Game135TotalWinController(Common.Footer.Views.ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, 0, false, true, true) { }
        #endregion

        #region methods 
        /// <summary>
        /// The listener receives this controller so it can drive the total-win display for this
        /// game.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game135TotalWinMachineListener(container, this);
        }
        #endregion
    }
}
