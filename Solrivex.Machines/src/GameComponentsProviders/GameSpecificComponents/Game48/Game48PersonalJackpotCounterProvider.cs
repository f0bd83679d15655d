/*
 * Computes the jackpot counter start values for this game from the InternalJackpotsSpecGroup
 * carried in the spin response's AdditionalData, falling back to the previous response. When a
 * configured-bets controller with current jackpots exists, each value is offset by the
 * controller's amount at the same index; otherwise raw values are used. When the current response
 * holds a "JackPotWin" group, the method also appends a "JackpotIncrement" group with the won
 * jackpot value. The multiplied-win animation reads that group to exclude the amount from its
 * division.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    public class Game48PersonalJackpotCounterProvider : PersonalJackpotCounterProvider
    {
        /// <summary>
        /// Passes false as the base constructor's last argument; every other setting comes from the
        /// caller.
        /// </summary>
        public Game48PersonalJackpotCounterProvider(
            ServiceContainer container,
            string jackpotValueNodeIdFormat,
            string jackpotAnimNodeIdFormat,
            string bonusSelectedViewRegex,
            int textIncrementDuration)
            : base(container,
            jackpotValueNodeIdFormat,
            jackpotAnimNodeIdFormat,
            bonusSelectedViewRegex,
            textIncrementDuration,
            false)
        {
        }

        protected override List<double> GetResponseInitialJackpotValues()
        {
            var specialData = gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;

            if (specialData == null)
            {
                if (gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                {
                    specialData = gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
                }
                else
                {
                    return new List<double>();
                }
            }

            if (_jackpotConfiguredBetsController != null
                && _jackpotConfiguredBetsController.CurrentJackpots != null
                && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
            {
                var winJackpot = new List<double>();
                if (specialData.JackPotInitialValues != null
                    && specialData.JackPotInitialValues.Any())
                {
                    SpecialSymbolGroup personalJPSpecialGroup = null;
                    if (gameStateMachine.CurrentResponse != null
                        && gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                        && gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == @"JackPotWin"))
                    {
                        personalJPSpecialGroup = gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == @"JackPotWin");
                        // This mutates the live response, and each call made while a "JackPotWin"
                        // group is present appends one more group. A null SymbolId indexes 0.
                        gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup
                        {
                            Type = @"JackpotIncrement",
                            TotalJackPotWin = specialData.JackPotValues[personalJPSpecialGroup.SymbolId.GetValueOrDefault()]
                        });
                    }

                    // JackPotValues and CurrentJackpots must be at least as long as
                    // JackPotInitialValues, or the indexing below fails.
                    for (var i = 0; i < specialData.JackPotInitialValues.Count; i++)
                    {
                        // The won jackpot starts from its initial value while the others start
                        // from their current values. With JackPotValues [5, 8],
                        // JackPotInitialValues [1, 2], CurrentJackpots [100, 200] and SymbolId 1,
                        // the result is [105, 202]. Without a win group every slot uses its
                        // initial value, giving [101, 202].
                        if (personalJPSpecialGroup != null && personalJPSpecialGroup.SymbolId != i)
                        {
                            winJackpot.Add(specialData.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                        }
                        else
                        {
                            winJackpot.Add(specialData.JackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                        }
                    }
                }
                else
                {
                    for (var i = 0; i < specialData.JackPotValues.Count; i++)
                    {
                        winJackpot.Add(specialData.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                    }
                }

                return winJackpot;
            }
            else if (specialData.JackPotInitialValues != null
                     && specialData.JackPotInitialValues.Any())
            {
                var jackpotValues = new List<double>();
                SpecialSymbolGroup personalJPSpecialGroup = null;
                if (gameStateMachine.CurrentResponse != null
                    && gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    && gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == @"JackPotWin"))
                {
                    personalJPSpecialGroup = gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == @"JackPotWin");
                }
                // Without the controller, only the first JackPotInitialValues.Count entries of
                // JackPotValues are copied, unadjusted.
                for (var i = 0; i < specialData.JackPotInitialValues.Count; i++)
                {
                    jackpotValues.Add(specialData.JackPotValues[i]);
                }

                return jackpotValues;
            }

            // Returns the data's own JackPotValues list rather than a copy.
            return specialData.JackPotValues;
        }
    }

}
