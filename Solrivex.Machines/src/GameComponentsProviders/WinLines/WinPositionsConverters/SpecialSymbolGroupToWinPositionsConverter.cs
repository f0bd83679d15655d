/*
 * Produces special win positions preferably from the reel state's special symbol groups,
 * optionally limited to groups whose type equals a marker. When that yields nothing, it falls back
 * to filtering WinPositions by special type names. Simple positions and the substitute check work
 * from WinPositions and SpecialSymbolGroups as in BaseWinPositionsConverter, except that
 * "respinsTrigger" is not a special type here.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters
{
    public class SpecialSymbolGroupToWinPositionsConverter : IWinPositionsConverter
    {
        private string _marker;
        private readonly string[] _simpleTypes = {"PayingSpecSymbol"};

        private readonly string[] _specialTypes =
        {"bonus", "freespins", "scatter", "bonusWild", "scatterWild"};

        private readonly string[] _substituteTypes = {"ExpandingWild"};


        public SpecialSymbolGroupToWinPositionsConverter(string marker = null)
        {
            _marker = marker;
        }

        /// <summary>
        /// Null positions become 0. SymbolId and TotalJackPotWin must have values, since .Value
        /// throws InvalidOperationException when they are null. Override this to change how a group
        /// maps to a position.
        /// </summary>
        protected virtual ReelWinPostion SpecialSymbolGroupToWinPosition(SpecialSymbolGroup specialSymbolGroup)
        {
            return new ReelWinPostion
            {
                Positions = specialSymbolGroup.Positions.Select(p => p.GetValueOrDefault()).ToList(),
                Type = specialSymbolGroup.Type,
                SymbolId = specialSymbolGroup.SymbolId.Value,
                Win = specialSymbolGroup.TotalJackPotWin.Value
            };
        }

        public List<ReelWinPostion> GetSpecialWinPositions(ReelState reelState)
        {
            var winPositions = new List<ReelWinPostion>();
            IList<SpecialSymbolGroup> result;
            if (reelState != null && reelState.SpecialSymbolGroups != null && reelState.SpecialSymbolGroups.Count > 0)
            {
                result = reelState.SpecialSymbolGroups;
                // For example, with marker "scatter" and groups typed "bonus" and "scatter", only
                // the scatter group is converted. If no group matches, the list stays empty and
                // the fallback below is used.
                if (_marker != null)
                    result =
                        reelState.SpecialSymbolGroups.Where(p => p.Type == _marker)
                            .ToList();
                foreach (var specialSymbolGroup in result)
                {
                    winPositions.Add(SpecialSymbolGroupToWinPosition(specialSymbolGroup));
                }
            }

            return winPositions.Any()
                ? winPositions
                : reelState.WinPositions != null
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
