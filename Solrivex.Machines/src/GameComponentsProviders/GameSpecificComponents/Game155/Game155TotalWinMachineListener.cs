/*
 * Decides which amount the total-win footer shows when the short win lines state is entered, for
 * respin spins, collapsing spins and plain spins. The respin and collapsing specs are read from
 * response AdditionalData. The footer is updated only outside free spins or on the spin where free
 * spins start, except for a first respin in later free spins, which adds to the free-spins total.
 * The end-of-free-spins hook has an empty body, so the base handling there does not run.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155TotalWinMachineListener : TotalWinMachineListener
    {
        public Game155TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The respin spec comes from the state machine's current response, but the collapsing
            // spec comes from the response passed in.
            InternalRespinSpecGroup respinSpec = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            InternalCollapsingSpecGroup collapsingSpec = current.AdditionalData as InternalCollapsingSpecGroup;

            if (respinSpec != null && !respinSpec.RespinStarted)
            {
                if (!respinSpec.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinSpec.FirstWin, 600);
                    }
                    else
                    {
                        // The amount passed with FirstWin is the free-spins total minus the round
                        // wins of groups from RespinCounter onward. Example: total 100, counter 1
                        // and rounds 10, 20, 30 give 100 - 50 = 50.
                        double win = current.FreeSpinsInfo.TotalWin.Value - respinSpec.Groups.Skip(respinSpec.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(win, respinSpec.FirstWin, 600);
                    }
                }
                else if (respinSpec.RespinCounter < respinSpec.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {                        
                        _totalWinController.ShowTotalWin(respinSpec.CurrentRound.RoundWin, 600);
                    }
                }
            }

            if (collapsingSpec != null)
            {
                // Once the counter reaches the group count, the spin's full TotalWin is shown;
                // before that, only the current round's win is shown.
                if (collapsingSpec.CollapsingCounter == collapsingSpec.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(collapsingSpec.CurrentRound.RoundWin, 600);
                    }
                }
            }

            // Plain spins, and respin spins whose rounds are all played with no respin win
            // provider set, show the spin's TotalWin, except in free spins after the starting
            // spin.
            if (collapsingSpec == null && (respinSpec == null || (respinSpec.RespinStarted && respinSpec.RespinCounter == respinSpec.Groups.Count && _respinShowWinProvider == null)))
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                { }
                else
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }
    }
}
