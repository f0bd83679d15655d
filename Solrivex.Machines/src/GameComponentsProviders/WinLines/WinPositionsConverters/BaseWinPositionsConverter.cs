/*
 * Splits the reel state's win positions into special and simple groups by exact type name, and
 * reports whether any special symbol group has a substitute type. A missing WinPositions list
 * gives an empty result rather than null. A missing SpecialSymbolGroups list counts as having no
 * substitute types.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters
{
    public class BaseWinPositionsConverter : IWinPositionsConverter
    {
        private readonly string[] _simpleTypes = {"PayingSpecSymbol"};

        /// <summary>
        /// Type matching is exact and case-sensitive, so a position typed "Scatter" matches no
        /// entry here.
        /// </summary>
        private readonly string[] _specialTypes =
        {"bonus", "freespins", "scatter", "bonusWild", "scatterWild", "respinsTrigger"};

        private readonly string[] _substituteTypes = {"ExpandingWild"};

        public List<ReelWinPostion> GetSpecialWinPositions(ReelState reelState)
        {
            return reelState.WinPositions != null
                ? reelState.WinPositions.Where(postion => _specialTypes.Contains(postion.Type)).ToList()
                : new List<ReelWinPostion>();
        }

        public List<ReelWinPostion> GetSimpleWinPositions(ReelState reelState)
        {
            return reelState.WinPositions != null
                ? reelState.WinPositions.Where(postion => _simpleTypes.Contains(postion.Type)).ToList()
                : new List<ReelWinPostion>();
        }

        public bool HasSubstituteTypes(ReelState reelState)
        {
            return reelState.SpecialSymbolGroups != null &&
                   reelState.SpecialSymbolGroups.Any(e => _substituteTypes.Contains(e.Type));
        }
    }
}
