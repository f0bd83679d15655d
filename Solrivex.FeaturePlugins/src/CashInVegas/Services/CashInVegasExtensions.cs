/*
 * Helpers for Cash In Vegas data: a step's position among steps of its own type, and a colour name
 * picked by matching a chip type's description string.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CashInVegas.Services {
    public static class CashInVegasExtensions {
        /// <summary>
        /// Returns how many steps of currentStep's Type come before the first entry equal to it by
        /// ==, or -1 if no entry is equal; for types A,B,A,A with currentStep the last A, the
        /// result is 2.
        /// </summary>
        public static int GetStepIndexByType(this List<CashInVegasStepDTO> steps, CashInVegasStepDTO currentStep)
        {
            int count = 0;

            for (int i = 0; i < steps.Count; i++)
            {
                if (steps[i] == currentStep)
                {
                    return count;
                }
                if (steps[i].Type == currentStep.Type)
                {
                    count++;
                }
            }

            return -1;
        }

        public static string GetChipColorByType(string chipType)
        {

            if (chipType == EnumEx.GetDescription(ChipType.Chip1))
            {
                return "Red";
            }
            else if (chipType == EnumEx.GetDescription(ChipType.Chip2))
            {
                return "Blue";
            }
            else if (chipType == EnumEx.GetDescription(ChipType.Chip3))
            {
                return "Green";
            }
            else if (chipType == EnumEx.GetDescription(ChipType.Chip4))
            {
                return "Black";
            }
            else if (chipType == EnumEx.GetDescription(ChipType.Chip5))
            {
                return "Gold";
            }

            // Strings that match no chip description fall back to Chip1's colour.
            return "Red";

        }

    }
}
