/*
 * Computes the starting jackpot counter values from the jackpot data attached to the current
 * response, or else the previous one. Indices with a JackPotWin group use initial values, and the
 * stored value for those indices is reset to its initial value. When a configured-jackpots
 * provider exists, its current amounts are added index by index.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
    using ReelEngine.NetAPI;
    using SpecialSymbolGroup = ReelEngine.NetAPI.SpecialSymbolGroup;

    internal class Game166SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        /// <summary>
        /// Calls the base with loadScene: false, then stores the spinning jackpot indexes into the
        /// inherited field.
        /// </summary>
        public Game166SpinningPersonalJackpotCounterProvider(
            ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat,
            string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false,
            List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false)
            : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat,
                   bonusSelectedViewRegex, textIncrementDuration, loadScene: false, maxDigitCount: maxDigitCount, isNeedCentering: isNeedCentering)
        {
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }

        protected override List<double> GetResponseInitialJackpotValues()
        {
            // The current response's jackpot data wins; the previous response is the fallback.
            var specGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ??
                            _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
            // No jackpot data on either response yields an empty list.
            if (specGroup == null)
            {
                return new List<double>();
            }

            // Taken when a configured-jackpots provider with current jackpots exists.
            // CurrentJackpots needs at least as many entries as the jackpot lists, since it is
            // indexed in step with them.
            if (_configuredJackpotsProvider != null && _configuredJackpotsProvider.CurrentJackpots != null && !_configuredJackpotsProvider.CurrentJackpots.Any(x => false))
            {
                var response = new List<double>();

                if (specGroup.JackPotInitialValues != null && specGroup.JackPotInitialValues.Any())
                {

                    List<SpecialSymbolGroup> spcGroup = null;
                    // Every JackPotWin group adds a "JackpotIncrement" group holding the stored
                    // value at its SymbolId, with a null SymbolId reading index 0. spcGroup is a
                    // copy, so adding to the live list is safe while looping.
                    if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
                    {
                        spcGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "JackPotWin").ToList();

                        foreach (SpecialSymbolGroup s in spcGroup)
                        {
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup { Type = "JackpotIncrement", TotalJackPotWin = specGroup.JackPotValues[s.SymbolId.GetValueOrDefault()] });
                        }
                    }

                    // Example: values [120, 500], initial [100, 400], current [5, 10], with a win
                    // at SymbolId 1, gives [125, 410], and stored value 1 becomes 400. With no win
                    // groups, every index uses initial plus current.
                    for (int i = 0; i < specGroup.JackPotInitialValues.Count; i++)
                    {
                        if (spcGroup != null && spcGroup.All(x => x.SymbolId != i))
                        {
                            response.Add(specGroup.JackPotValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                        }
                        else if (spcGroup != null && spcGroup.Any(x => x.SymbolId == i))
                        {
                            response.Add(specGroup.JackPotInitialValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                            // The reset is written to whichever response supplied specGroup, so it
                            // changes the same object read above.
                            if (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                            {
                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] =
                                        (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                            }
                            else (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[i] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                        }
                        else
                        {
                            response.Add(specGroup.JackPotInitialValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                        }
                    }
                }
                else
                {
                    // Without initial values, each stored value gets the configured amount added
                    // at the same index.
                    for (var i = 0; i < specGroup.JackPotValues.Count; i++)
                    {
                        response.Add(specGroup.JackPotValues[i] + _configuredJackpotsProvider.CurrentJackpots[i]);
                    }
                }

                return response;
            }
            else if (specGroup.JackPotInitialValues != null && specGroup.JackPotInitialValues.Any())
            {
                var response = new List<double>();

                SpecialSymbolGroup spcGroup = null;
                if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
                {
                    spcGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");
                }

                for (int i = 0; i < specGroup.JackPotInitialValues.Count; i++)
                {
                    // A null SymbolId never equals i, so that group counts as a win at no index.
                    // Every index then gets its stored value.
                    if (spcGroup != null && spcGroup.SymbolId != i)
                    {
                        response.Add(specGroup.JackPotValues[i]);
                    }
                    else if (spcGroup != null && spcGroup.SymbolId == i)
                    {
                        response.Add(specGroup.JackPotInitialValues[i]);
                        if (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                        {
                            if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] =
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                        }
                        else (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                .JackPotValues[i] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                    }
                    else
                    {
                        response.Add(specGroup.JackPotInitialValues[i]);
                    }
                }
                return response;
            }
            // With neither a provider nor initial values, the stored list itself is returned, not
            // a copy.
            return specGroup.JackPotValues;
        }
    }
}
