/*
 * Supplies a total win controller whose state machine listener is a
 * Game111TotalWinMachineListener.
 */
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    public class Game111TotalWinController : TotalWinController
    {
        public Game111TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0, false, true, true)
        {
        }
        /// <summary>
        /// Called by the base controller to set its listener; this version passes the container and
        /// this controller to the game listener.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game111TotalWinMachineListener(container, this);
        }
    }
}
