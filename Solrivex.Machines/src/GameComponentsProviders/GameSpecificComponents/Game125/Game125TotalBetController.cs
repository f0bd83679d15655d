/*
 * Changes the footer's total bet view around free spins. Entering free spins, begin free spins or
 * bonus recovery puts the view into respins mode with the session's max-bet and xtreme-bet flags,
 * total bet and calculation type. Leaving the free spins popup turns free spins mode off, except
 * on a "free" group switch.
 */
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    public class Game125TotalBetController : TotalBetController
    {
        public Game125TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container)
        {
        }

        protected override void OnFreeSpinsEntered()
        {
            // TotalBet is cast to long for the view, so any fractional part is dropped.
            View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
        }

        protected override void OnFreeSpinsPopupExited()
        {
            // Disabling is skipped only when Event is "groupSwitched" and Name is "free" together.
            // A null FreeSpinsInfo makes both null-conditional comparisons unequal, so the view is
            // disabled.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "groupSwitched" ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "free")
            {
                View.DisableFreeSpinsMode((long)_slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
            }
        }

        protected override void OnBeginFreeSpinsEntered()
        {
            View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
        }

        protected override void OnBonusRecoveryEntered()
        {
            View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
        }
    }
}
