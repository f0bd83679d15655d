/*
 * Adds two extension helpers: one gives a step's position among steps of its own type, the other
 * shows a capped count on a panel and toggles its indicator.
 */
#region Using Directives

using System.Collections.Generic;
using Solrivex.FeaturePlugins.Galactic.UI;
using Solrivex.Common.Util;
using Solrivex.Network.Api.GalacticAdventure.Dto;

#endregion

namespace Solrivex.FeaturePlugins.Galactic.Services
{
    public static class GalacticExtensions
    {
        public static int GetStepIndexByType(this List<GalacticAdventureStepDTO> steps, GalacticAdventureStepDTO currentStep)
        {
            // Counts only earlier steps of the same type. For types A, B, A with the third step
            // current, the result is 1; -1 means the step is absent.
            int typeIndex = 0;
            for (int i = 0; i < steps.Count; i++)
            {
                if (steps[i] == currentStep)
                    return typeIndex;

                if (steps[i].Type == currentStep.Type)
                    typeIndex++;
            }
            return -1;
        }

        public static void SetChipsCount(this IGalacticPanel galacticView, int count)
        {
            // Counts of 99 or more show as "99+".
            galacticView.Value.Text = (count < 99) ? NumberFormatter.Format(count, 2) : "99+";
            // Zero or negative counts hide the indicator.
            if (count > 0)
            {
                galacticView.indicator_show();
            }
            else
            {
                galacticView.indicator_hide();
            }
        }
    }
}
