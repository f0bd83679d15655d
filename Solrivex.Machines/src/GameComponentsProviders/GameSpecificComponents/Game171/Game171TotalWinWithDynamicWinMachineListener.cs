/*
 * Updates the footer win display on each collapse step of a spin whose additional data is a
 * collapsing group. Outside free spins, and on the spin that starts them, it adds a running total.
 * During later free spins it passes the footer a value computed from the free-spins total instead.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    class Game171TotalWinWithDynamicWinMachineListener : TotalWinMachineListener
    {
        public Game171TotalWinWithDynamicWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {

        }

        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            var group = current.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                // Responses whose additional data is not an InternalCollapsingSpecGroup are
                // ignored entirely.
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    // Sums the round wins up to and including the current collapse. With round
                    // wins 10, 20, 30 and counter 1, the total is 30 and the current win is 20.
                    var total = group.Groups.Take(group.CollapsingCounter + 1).Sum(round => round.RoundWin);
                    var current1 = group.Groups[group.CollapsingCounter].RoundWin;
                    _totalWinController.AddTotalWin(total, current1, 600);
                }
                else
                {
                    // The multiplier is 1 unless a special symbol group of type "Multiplier"
                    // exists, in which case its TotalJackPotWin value is used.
                    double jackpotX = current.SpecialSymbolGroups == null || current.SpecialSymbolGroups.All(x => x.Type != "Multiplier") ? 1 : current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Multiplier").TotalJackPotWin.Value;
                    
                    // Removes all rounds' multiplied win from the free-spins total and adds back
                    // the rounds so far. With a total of 500, rounds 10, 20, 30, a multiplier of 2
                    // and counter 2, this gives 500 − 120 + 60 = 440.
                    var persistent =current.FreeSpinsInfo.TotalWin.Value -
                                     (group.Groups.Take(group.Groups.Count)
                                          .Sum(round => round.RoundWin)*jackpotX) +
                                     group.Groups.Take(group.CollapsingCounter + 1).Sum(round => round.RoundWin);
                    var current1 = group.Groups.Take(group.CollapsingCounter + 1).Sum(round => round.RoundWin);
                    _totalWinController.AddCurrentWin(persistent, current1, 600);
                }
            }
        }
    }
}
