/*
 * Total-win footer controller for game 43, with a state-machine listener that changes what happens
 * when the accelerate state is entered. The controller swaps in that listener through
 * InitStateMachineListener, and the listener calls back into it through the ITotalWinController
 * passed in.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines
{
    class Game43TotalWinMachineListener : TotalWinMachineListener
    {
        public Game43TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        /// <summary>
        /// This applies only to a non-respin free-spins response. When FreeSpinsInfo.Event is
        /// "finished", the view is hidden. For any other event the win state is reset. Respins and
        /// non-free-spin spins skip both. StopActionsOnAccelerate runs in every case.
        /// </summary>
        public override void OnAccelerateEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            if (!current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if(!current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
            _totalWinController.StopActionsOnAccelerate();
        }
    }

    public class Game43TotalWinController : TotalWinController
    {
        public Game43TotalWinController(ITotalWinView buttonView, ServiceContainer container) :
            base(buttonView, container, 0, false, true, true)
        {
            
        }

        /// <summary>
        /// Overridden so the base controller uses the game-43 listener, with this controller as its
        /// target.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game43TotalWinMachineListener(container, this);
        }
    }
}
