/*
 * Tracks winnings from selected special symbol groups that must not reach the shown balance yet,
 * keeping the balance locked at the withheld amount. ProcessResponse recalculates the amount for
 * each spin by summing TotalJackPotWin of groups whose type is configured, and whose subtype is
 * listed when the type has a list. Feature wins added later raise the amount and relock;
 * reductions lower it and unlock once it would fall below zero.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public class Game147FeatureWinHolder : IGame144FeatureWinHolder
    {
        private readonly Dictionary<string, string[]> _specGroups;
        private readonly IBalanceUpdater _balanceUpdater;


        private double _currentIngoredWin;

        public Game147FeatureWinHolder(Dictionary<string, string[]> specGroupTypesWithSubType, IBalanceUpdater balanceUpdater)
        {
            _specGroups = specGroupTypesWithSubType;
            _balanceUpdater = balanceUpdater;
        }

        public bool HasFeatureWin => _currentIngoredWin > 0;

        public double GetCurrentFeatureWin() => _currentIngoredWin;

        public void ResetSavedWin()
        {
            _currentIngoredWin = 0;
            _balanceUpdater.UnlockBalance();
        }

        public void AddFeatureWinForCurrentSpin(double win)
        {
            _currentIngoredWin += win;
            _balanceUpdater.LockBalance(_currentIngoredWin);

        }

        public void FreezeBalanceWin(double win)
        {
            // Locks at the given amount without changing the held total.
            _balanceUpdater.LockBalance(win);
        }

        public void ReduceRemainingFeatureWin(double win)
        {
            _currentIngoredWin -= win;
            // Example: holding 50 and reducing by 80 gives -30, clamped to 0 and unlocked;
            // reducing by exactly 50 leaves 0 and still locks at 0.
            if(_currentIngoredWin < 0)
            {
                _currentIngoredWin = 0;
                _balanceUpdater.UnlockBalance();
            }
            else
            {
                _balanceUpdater.LockBalance(_currentIngoredWin);
            }
             
        }


        public void ProcessResponse(ISpinResponse spinResponse)
        {
            // Any null input leaves the held amount and the lock unchanged.
            if (_specGroups == null || spinResponse == null || spinResponse.SpecialSymbolGroups == null) return;

            // The previous spin's amount is dropped first, so the total reflects only this
            // response.
            ResetSavedWin();
            foreach (var specGroup in spinResponse.SpecialSymbolGroups)
            {
                if (specGroup.Type == null) continue;
                if (!_specGroups.ContainsKey(specGroup.Type)) continue;
                if (!specGroup.TotalJackPotWin.HasValue) continue;

                var subType = _specGroups[specGroup.Type];
                // A type mapped to a null or empty array counts every subtype; e.g. with {"A": []}
                // and {"B": ["x"]}, groups of type A count for any subtype but type B only with
                // subtype x.
                if (subType == null || subType.Length == 0)
                {
                    _currentIngoredWin += specGroup.TotalJackPotWin.GetValueOrDefault();
                }
                else if (subType.Contains(specGroup.SubType))
                {
                    _currentIngoredWin += specGroup.TotalJackPotWin.GetValueOrDefault();
                }
            }

            _balanceUpdater.LockBalance(_currentIngoredWin);
        }

    }
}
