/*
 * Sets up a total-win listener that handles respin rounds (FreeSpinsInfo.Name "freeRespin") on
 * their own and sends every other free-spin round to the base listener. Game121TotalWinController
 * overrides InitStateMachineListener to create Game121TotalWinMachineListener and passes itself,
 * so the listener can reset or hide this controller's counter. For respins, begin resets the
 * counter, end does nothing, and recovery resets after the base recovery has run.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using GameStateMachine = ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse>;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    using Solrivex.Machines.Slots.Common.Footer.Listeners;

    class Game121TotalWinController : TotalWinController
    {
        public Game121TotalWinController(ITotalWinView buttonView, 
            ServiceContainer container)
            : base(buttonView, container)
        {

        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game121TotalWinMachineListener(container, this);
        }
    }

    class Game121TotalWinMachineListener : TotalWinMachineListener
    {
        public Game121TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            :base(container, totalWinController)
        {

        }

        /// <summary>
        /// Respin rounds skip the base end-of-free-spins handling for the total-win counter.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            // FreeSpinsInfo is read with no null check, so current and its FreeSpinsInfo must both
            // be set when this runs.
            if (current.FreeSpinsInfo.Name != ("freeRespin"))
            {
                base.OnEndOfFreeSpinsEntered(current, previous);
            }
        }

        public override void OnBeginFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            // For respins the base begin handling is skipped entirely; only the reset and the
            // optional hide below run.
            if (current.FreeSpinsInfo.Name == ("freeRespin"))
            {
                _totalWinController.ResetWinState();
                // A started respin carrying rebuy info hides the counter after the reset.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
                {
                    _totalWinController.HideView();
                }
            }
            else
            {
                base.OnBeginFreeSpinsEntered(current, previous);
            }
        }

        public override void OnFreeSpinRecoveryEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            // Both branches call the base recovery; the respin branch only adds a reset after it.
            if (current.FreeSpinsInfo.Name == "freeRespin")
            {
                base.OnFreeSpinRecoveryEntered(current, previous);
                // The reset runs after base recovery, so respin recovery never restores an earlier
                // total.
                _totalWinController.ResetWinState();
            }
            else
            {
                base.OnFreeSpinRecoveryEntered(current, previous);
            }
        }
    }
}
