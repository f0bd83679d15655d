/*
 * Tracks the part of a spin's win that comes from configured special symbol groups, so other
 * components can subtract it from displayed totals. It also keeps the balance updater locked to
 * that amount. It registers itself as a spin response processor on construction. Each processed
 * response adds the jackpot wins of matching groups to a running sum and relocks the balance. An
 * error response clears the sum and unlocks. Callers can also add to, reduce or reset the sum
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    public class FeatureWinHolder : IFeatureWinHolder, IPostSpinUpdaterComponent
    {
        /// <summary>
        /// Maps a special group Type to its accepted SubType values. A null or empty array accepts
        /// every subtype of that type.
        /// </summary>
        protected readonly Dictionary<string, string[]> _specGroups;
        protected readonly IBalanceUpdater _balanceUpdater;
        /// <summary>
        /// This is the running feature win. ProcessResponse only adds to it. It returns to zero
        /// only through ResetSavedWin or when ReduceRemainingFeatureWin would take it below zero.
        /// </summary>
        protected double _currentIngoredWin;
        
        public FeatureWinHolder(ISpinResponseWithUpdatersProvider spinResponseWithUpdatersProvider,
            Dictionary<string, string[]> specGroupTypesWithSubType , IBalanceUpdater balanceUpdater)
        {
            _specGroups = specGroupTypesWithSubType;
            _balanceUpdater = balanceUpdater;
            // Registering here is what makes ProcessResponse run for incoming spin responses.
            spinResponseWithUpdatersProvider.AddSpinResponseProcessors(this);
        }

        public bool HasFeatureWin => _currentIngoredWin > 0;

        public double GetCurrentFeatureWin()
        {
            return _currentIngoredWin;
        }

        public void ResetSavedWin()
        {
            _currentIngoredWin = 0;
            _balanceUpdater.UnlockBalance();
        }

        /// <summary>
        /// Locks the given amount without changing the stored sum. The next ProcessResponse or
        /// AddFeatureWinForCurrentSpin call relocks at the stored sum instead.
        /// </summary>
        public void LockBalance(double win)
        {
            _balanceUpdater.LockBalance(win);
        }

        /// <summary>
        /// The balance is locked at the new total, not at the added amount. Example: with 30 held,
        /// adding 20 stores 50 and locks 50.
        /// </summary>
        public void AddFeatureWinForCurrentSpin(double win)
        {
            _currentIngoredWin += win;
            _balanceUpdater.LockBalance(_currentIngoredWin);
        }

        /// <summary>
        /// The sum is clamped at zero. Example: with 50 held, reducing by 70 stores 0 and unlocks.
        /// Reducing by exactly 50 also stores 0, but locks at 0, because the test is strictly below
        /// zero.
        /// </summary>
        public void ReduceRemainingFeatureWin(double win)
        {
            _currentIngoredWin -= win;
            if (_currentIngoredWin < 0)
            {
                _currentIngoredWin = 0;
                _balanceUpdater.UnlockBalance();
            }
            else
                _balanceUpdater.LockBalance(_currentIngoredWin);
        }

        // Этот код специально для спецгрупп (спинов)
        public virtual void ProcessSpecGroups(IList<SpecialSymbolGroup> specialSymbolGroups)
        {

            foreach (var group in specialSymbolGroups)
            {
                if (@group.Type == null)
                    continue;
                // A group adds nothing when its type is not configured or its TotalJackPotWin is
                // null.
                if (_specGroups.ContainsKey(@group.Type) && group.TotalJackPotWin != null)
                {
                    var subTypes = _specGroups[group.Type];
                    if (subTypes == null || subTypes.Length == 0)
                    {
                        _currentIngoredWin += group.TotalJackPotWin.GetValueOrDefault();
                    }
                    else
                    {
                        // Example: with config {"A": ["x"]}, a group A/x with jackpot 100 adds
                        // 100, while a group A/y adds nothing.
                        if (subTypes.Contains(@group.SubType))
                            _currentIngoredWin += group.TotalJackPotWin.GetValueOrDefault();
                    }
                }
            }

        }

        public virtual void ProcessResponse(ISpinResponse spinResponse, ErrorLevel errorLevel = ErrorLevel.None)
        {
            // These early returns come before the error check. An error response with no special
            // groups therefore does not reset the saved win.
            if (_specGroups == null /*нет групп для обработки*/ || spinResponse == null /*нет ответа*/ ||
                spinResponse.SpecialSymbolGroups == null) // спец гурпп нет просто выходим
                return;

            if (errorLevel != ErrorLevel.None)
            {
                ResetSavedWin();// при ошибке сбрасываем сохраненный выигрыш
                return;
            }

            ProcessSpecGroups(spinResponse.SpecialSymbolGroups);
            // The balance is relocked at the whole accumulated sum, not just at this response's
            // share.
            _balanceUpdater.LockBalance(_currentIngoredWin);
        }
    }
}
