/*
 * Static helpers that read Game170 spin responses: rocket progress counts and feature states from
 * the "PerkProgress" group, the "ActivePerks" group, and prize details of "SymbolPrize" groups
 * found by position. Prize descriptions pair a jackpot name from JpMap with an amount, the same
 * naming the icon-value provider applies.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api
{
    class Game170ResponseHelper
    {
        /// <summary>
        /// Indexes into the Positions of the "PerkProgress" group, one per rocket colour.
        /// </summary>
        public const int RED_ROCKET_PROGRESS_IN_GROUP = 0;
        public const int WHITE_ROCKET_PROGRESS_IN_GROUP = 1;
        public const int BLUE_ROCKET_PROGRESS_IN_GROUP = 2;
        public const string PROGRESS_SPEC_GROUP = "PerkProgress";
        public const string ACTIVE_SPEC_GROUP = "ActivePerks";
        public const int MAX_ROCKET_PROGRESS_IN_GROUP = 8;
        public const int ICON_FOR_RESPIN_WITH_OFFSET = 30 + 1;
        public const int ICON_FOR_RESPIN = 10 + 1;
        public const int BLANK_ICON_FOR_RESPIN = 11 + 1;

        /// <summary>
        /// Keys are a group's CollectCount; a missing CollectCount is read as 0 and so maps to
        /// "mini".
        /// </summary>
        public static readonly Dictionary<int, string> JpMap = new Dictionary<int, string>
        { { 0, "mini" }, { 1, "minor" }, { 2, "major" }, { 3, "royal" }, {4, "grand"} };

        public static SpecialSymbolGroup GetFeatureProgressGroup(ISpinResponse currentResponse)
        {
            return currentResponse?.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == PROGRESS_SPEC_GROUP);
        }

        public static SpecialSymbolGroup GetFeatureActiveGroup(ISpinResponse currentResponse)
        {
            return currentResponse?.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == ACTIVE_SPEC_GROUP);
        }

        public static int GetRedRocketCount(SpecialSymbolGroup progressGroup)
        {
            // A null group gives 0, as does a null entry at this index.
            int? pos = progressGroup?.Positions[RED_ROCKET_PROGRESS_IN_GROUP];
            return pos ?? 0;
        }

        public static int GetBlueRocketCount(SpecialSymbolGroup progressGroup)
        {
            int? pos = progressGroup?.Positions[BLUE_ROCKET_PROGRESS_IN_GROUP];
            return pos ?? 0;
        }

        public static int GetWhiteRocketCount(SpecialSymbolGroup progressGroup)
        {
            int? pos = progressGroup?.Positions[WHITE_ROCKET_PROGRESS_IN_GROUP];
            return pos ?? 0;
        }

        public static FeatureType GetRedRocketFeatureType(SpecialSymbolGroup progressGroup)
        {
            int? pos = progressGroup?.Positions[RED_ROCKET_PROGRESS_IN_GROUP];
            return CountToFeatureType(pos ?? 0);
        }

        public static FeatureType GetBlueRocketFeatureType(SpecialSymbolGroup progressGroup)
        {
            int? pos = progressGroup?.Positions[BLUE_ROCKET_PROGRESS_IN_GROUP];
            return CountToFeatureType(pos ?? 0);
        }

        public static FeatureType GetWhiteRocketFeatureType(SpecialSymbolGroup progressGroup)
        {
            int? pos = progressGroup?.Positions[WHITE_ROCKET_PROGRESS_IN_GROUP];
            return CountToFeatureType(pos ?? 0);
        }

        /// <summary>
        /// Only counts 1 and 2 enable a feature; 0, negatives and anything above 2 give Disable.
        /// </summary>
        private static FeatureType CountToFeatureType(int count)
        {
            switch (count)
            {
                case 1: return FeatureType.Enable;
                case 2: return FeatureType.EnableBig;
            }
            return FeatureType.Disable;
        }

        /// <summary>
        /// Returns the description for the first "SymbolPrize" group whose first position equals
        /// position, or null when none matches or the response has no groups.
        /// </summary>
        public static MultiSceneIconValueDescription BuildIconDescription(ISpinResponse response, int position, bool forceJpCoins = false)
        {
            if (response?.SpecialSymbolGroups == null)
                return null;
            foreach (SpecialSymbolGroup group in response.SpecialSymbolGroups)
            {
                if (group.Type != "SymbolPrize")
                    continue;
                // A group with no positions or a null first position counts as position 0.
                int pos = group.Positions.FirstOrDefault() ?? default(int);
                if (pos != position)
                {
                    continue;
                }
                string configEntryName = "coins";
                // E.g. SubType "jp" with CollectCount 2 gives "major", or "majorJP" when
                // forceJpCoins is set; "jpCoins" always gets the "JP" suffix, and other subtypes
                // keep "coins".
                if (group.SubType == "jpCoins" || (group.SubType == "jp" && forceJpCoins))
                    configEntryName = JpMap[group.CollectCount ?? default(int)] + "JP";
                else if (group.SubType == "jp")
                    configEntryName = JpMap[group.CollectCount ?? default(int)];
                // As in Game170ExtendedMultiSceneIconWithValuesProvider, a "jpCoins" icon shows its
                // last per-position win.
                var amount = group.SubType == "jpCoins" ? group.PositionsWin.LastOrDefault() : group.TotalJackPotWin;
                return new MultiSceneIconValueDescription("win_txt", amount, pos, configEntryName);
            }
            return null;
        }

        /// <summary>
        /// Uses the same position match as BuildIconDescription but hands back the raw group, so
        /// callers can read fields the description does not carry.
        /// </summary>
        public static SpecialSymbolGroup GetPrizeDescription(ISpinResponse response, int position)
        {
            if (response?.SpecialSymbolGroups == null)
                return null;
            foreach (SpecialSymbolGroup group in response.SpecialSymbolGroups)
            {
                if (group.Type != "SymbolPrize")
                    continue;
                int pos = group.Positions.FirstOrDefault() ?? default(int);
                if (pos != position)
                {
                    continue;
                }
                return group;
            }
            return null;
        }
    }
}
