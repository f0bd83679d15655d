/*
 * Tracks a running jackpot-based feature win amount that is rebuilt from each spin response and
 * then drawn down by callers. ProcessResponse clears the amount and adds up TotalJackPotWin from
 * the special symbol groups whose type, and optionally subtype, appears in the constructor map.
 * AddFeatureWinForCurrentSpin and ReduceRemainingFeatureWin adjust the amount between responses.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    public class Game144FeatureWinHolder : IGame144FeatureWinHolder
    {
        /// <summary>
        /// Maps a group type to the subtypes that count for it; a null or empty array means every
        /// subtype of that type counts.
        /// </summary>
        private readonly Dictionary<string, string[]> _specGroups;
        private double _currentIngoredWin = 0;

        public Game144FeatureWinHolder(Dictionary<string, string[]> specGroupTypesWithSubType)
        {
            _specGroups = specGroupTypesWithSubType;
        }

        /// <summary>
        /// True only while the held amount is positive. ReduceRemainingFeatureWin clamps at zero,
        /// so that path cannot make it negative.
        /// </summary>
        public bool HasFeatureWin => _currentIngoredWin > 0;

        public double GetCurrentFeatureWin()
        {
            return _currentIngoredWin;
        }
        
        public void ResetSavedWin()
        {
            _currentIngoredWin = 0;
        }
        
        public void AddFeatureWinForCurrentSpin(double win)
        {
            _currentIngoredWin += win;
        }
        
        public void FreezeBalanceWin(double win)
        {
        }

        /// <summary>
        /// Example: holding 50 and reducing by 80 leaves 0, not -30.
        /// </summary>
        public void ReduceRemainingFeatureWin(double win)
        {
            _currentIngoredWin -= win;
            if (_currentIngoredWin < 0) _currentIngoredWin = 0;
        }
        
        public void ProcessResponse(ISpinResponse spinResponse)
        {
            // A response with no special groups leaves the previous amount untouched, because the
            // reset below runs only once groups are present.
            if (_specGroups == null || spinResponse == null) return;
            if (spinResponse.SpecialSymbolGroups == null) return;
            ResetSavedWin();
            foreach (var group in spinResponse.SpecialSymbolGroups)
            {
                if (group.Type == null)
                {
                    continue;
                }
                // Groups whose type is not in the map, or that carry no jackpot value, add
                // nothing.
                if (_specGroups.ContainsKey(group.Type) && group.TotalJackPotWin.HasValue)
                {
                    //если нет массива, то это значит что надо учитывать все подтипы для данной группы
                    var subTypes = _specGroups[group.Type];
                    if (subTypes == null || subTypes.Length == 0)
                    {
                        _currentIngoredWin +=  group.TotalJackPotWin.GetValueOrDefault();
                    }
                    //если массив все же есть, то выичслям только свои подтипы
                    else
                    {
                        // Example: with a map entry "X" → ["a"], a group X/a worth 10 and a group
                        // X/b worth 5 add only 10.
                        if (subTypes.Contains(group.SubType))
                        {
                            _currentIngoredWin +=  group.TotalJackPotWin.GetValueOrDefault();
                        }
                    }
                }
            }
        }
    }
}
