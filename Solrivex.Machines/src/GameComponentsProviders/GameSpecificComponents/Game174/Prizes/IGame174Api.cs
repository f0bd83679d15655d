/*
 * Internal Game174 source of wins and prizes. The totals are nullable doubles, so a total can be
 * null instead of a number.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes
{
    internal interface IGame174Api
    {
        double? TotalToolbarWin { get; }
        double? TotaReelsWin { get; }
        double? TotalWin { get; }
        double? TotalFsWin { get; }
        List<Game174Prize> GetCurrentPrizes();
        List<Game174Prize> GetActivePrizes();
    }
}
