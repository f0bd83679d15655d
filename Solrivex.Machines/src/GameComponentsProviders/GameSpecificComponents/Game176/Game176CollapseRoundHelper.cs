/*
 * Reads win amounts and special groups from collapse round data. InitialWin is nullable and is
 * treated as 0 when absent. A round counts as winning only when its win exceeds 0.1.
 */
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    public static class Game176CollapseRoundHelper
    {
        public static SpecialSymbolGroup GetSpecGroupFromPreviousRound(InternalCollapsingSpecGroup collapsingSpecGroup, string groupName)
        {
            // Looks in the last entry of Groups, not at CollapsingCounter; returns null when no
            // special group has that type.
            return collapsingSpecGroup.Groups[collapsingSpecGroup.Groups.Count - 1].SpecialSymbolGroups.FirstOrDefault(group => group.Type == groupName);
        }

        public static double GetFirstWin(InternalCollapsingSpecGroup group)
        {
            var initialWin = group.InitialWin;
            // A null InitialWin fails this comparison, so it falls through to the rounds.
            if (initialWin > 0.1)
            {
                return group.InitialWin.GetValueOrDefault();
            }
            else
            {
                var firstRoundWithWin = group.Groups.FirstOrDefault(a => a.RoundWin > 0.1);
                return firstRoundWithWin?.RoundWin ?? 0f;
            }
        }

        public static double GetTotalWin(InternalCollapsingSpecGroup group)
        {
            var firstRoundWin = group?.InitialWin ?? 0;

            if (group.Groups == null || group.Groups.Count == 0)
            {
                return firstRoundWin;
            }

            // Sums InitialWin and every round's win, regardless of how many collapses have played.
            return firstRoundWin + group.Groups.Sum(round => round.RoundWin);
        }

        /// <summary>
        /// With counter 0 it returns the initial win. Otherwise it checks only the rounds already
        /// played and ignores InitialWin. Example: counter 2 looks at Groups[0] and Groups[1] and
        /// returns 0 if neither won more than 0.1.
        /// </summary>
        public static double GetFirstAvailableWin(InternalCollapsingSpecGroup group)
        {
            if (group.CollapsingCounter == 0)
            {
                return group.InitialWin.GetValueOrDefault();
            }

            return group.Groups.Take(group.CollapsingCounter).FirstOrDefault(a => a.RoundWin > 0.1)?.RoundWin ?? 0f;
        }
    }
}
