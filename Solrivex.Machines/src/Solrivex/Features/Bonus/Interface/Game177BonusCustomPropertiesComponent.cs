/*
 * Builds the properties a bonus screen reads on each update, from the special symbol groups in the
 * bonus response. Groups are taken in four passes by SymbolId 0, 1, 2 and 3, and every group found
 * goes through the same steps. Those steps append to parallel lists of types, wins, colors, states
 * and SpecGroups positions. JackPot groups also reset the personal jackpot counter for their
 * level, and FG and Extra groups add their win to fgCount. The end popup type depends on which
 * prize types appeared. The start hook adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Features.Bonus.Interface
{
    public class Game177BonusCustomPropertiesComponent : IBonusCustomPropertiesComponent
    {
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        /// <summary>
        /// Maps SymbolId to a color label. Its keys 0–3 match the four filters in
        /// GetCustomPropertiesOnUpdate, so the lookup there always finds a key.
        /// </summary>
        private Dictionary<int, string> _prizeColors = new Dictionary<int, string>()
        {
            { 0, "bronze" },
            { 1, "silver" },
            { 2, "gold" },
            { 3, "last" }
        };

        /// <summary>
        /// Resolves the counter provider once. GetCustomPropertiesOnUpdate uses it whenever a
        /// JackPot group is collected.
        /// </summary>
        public Game177BonusCustomPropertiesComponent(ServiceContainer container)
        {
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
        }

        /// <summary>
        /// Returns a new, empty dictionary on each call, whatever the response holds.
        /// </summary>
        public Dictionary<string, object> GetCustomPropertiesOnStart(IBonusResponse bonusResponse)
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Example: SpecGroups [A(SymbolId 2, "FG", win 5), B(SymbolId 0, "JackPot", CollectCount
        /// 3, win 40)]. B is handled first and A second. This gives openedPrizes [1,0], prizeTypes
        /// ["JackPot3","FG"], prizeWins [40,5], prizeColors ["bronze","gold"], prizeStates
        /// ["shake","shake"], specialPrizeIndexes [1,0], specialPrizeStates ["jp_open","open"],
        /// fgCount 5 and endPopupType "show_credit_fg".
        /// </summary>
        public Dictionary<string, object> GetCustomPropertiesOnUpdate(IBonusResponse bonusResponse)
        {
            List<SpecialSymbolGroup> prizeGroups = bonusResponse.result.SpecGroups;
            var bonusProperties = new Dictionary<string, object>();
            List<string> prizeTypes = new List<string>();
            List<double> prizeWins = new List<double>();
            List<string> prizeColors = new List<string>();
            List<int> openedPrizes = new List<int>();
            // specialPrizeIndexes and specialPrizeStates grow only for JackPot, FG and Extra
            // groups, and they pair up by position. prizeStates gets one entry for every collected
            // group, so it can be longer.
            List<int> specialPrizeIndexes = new List<int>();
            List<string> prizeStates = new List<string>();
            List<string> specialPrizeStates = new List<string>();
            int collectedPrizesCount = 0;

            // The four queries are lazy, and each is enumerated by Any and again by its foreach.
            // The order of the four blocks sets the output order: all SymbolId 0 groups come
            // first, and within a block the groups keep their SpecGroups order.
            var equalNoneGroup = prizeGroups.Where(g => g.SymbolId == 0);
            var equalFourGroup = prizeGroups.Where(g => g.SymbolId == 1);
            var equalFiveGroup = prizeGroups.Where(g => g.SymbolId == 2);
            var equalSixGroup = prizeGroups.Where(g => g.SymbolId == 3);

            double fgCount = 0;
            string type;
            string animation;
            if (equalNoneGroup != null &&  equalNoneGroup.Any())
            {
                foreach (var prizeGroup in equalNoneGroup)
                {
                    // Records the group's position in SpecGroups, not the order in which it is
                    // processed here.
                    openedPrizes.Add(prizeGroups.IndexOf(prizeGroup));
                    collectedPrizesCount++;

                    // Only jackpots carry their level in the type, so CollectCount 2 gives
                    // "JackPot2". Other types pass through unchanged.
                    type = prizeGroup.Type == "JackPot" ? prizeGroup.Type + prizeGroup.CollectCount.ToString() : prizeGroup.Type;
                    if (prizeGroup.Type == "JackPot")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("jp_open");

                        // The counter reset happens during property building. Every call to this
                        // method that sees a JackPot group resets that level again.
                        _jackpotCounterProvider.ResetJackpotValue((int)prizeGroup.CollectCount);
                    }
                    else if (prizeGroup.Type == "FG" || prizeGroup.Type == "Extra")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("open");

                        // fgCount is the sum of TotalJackPotWin over FG and Extra groups. For
                        // example, FG 5 plus Extra 3 gives 8.
                        fgCount += (double)prizeGroup.TotalJackPotWin;
                    }
                    else
                    {
                        // Ordinary prizes open directly, with no shake and no entry in the special
                        // lists.
                        prizeStates.Add("open");
                    }

                    prizeTypes.Add(type);
                    prizeWins.Add((double)prizeGroup.TotalJackPotWin);
                    prizeColors.Add(_prizeColors[(int)prizeGroup.SymbolId]);
                }
            }
            // Same steps as the SymbolId 0 pass, for SymbolId 1 groups.
            if (equalFourGroup != null && equalFourGroup.Any())
            {
                foreach (var prizeGroup in equalFourGroup)
                {
                    openedPrizes.Add(prizeGroups.IndexOf(prizeGroup));
                    collectedPrizesCount++;

                    type = prizeGroup.Type == "JackPot" ? prizeGroup.Type + prizeGroup.CollectCount.ToString() : prizeGroup.Type;
                    if (prizeGroup.Type == "JackPot") 
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("jp_open");

                        _jackpotCounterProvider.ResetJackpotValue((int)prizeGroup.CollectCount);
                    }
                    else if (prizeGroup.Type == "FG" || prizeGroup.Type == "Extra")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("open");

                        fgCount += (double)prizeGroup.TotalJackPotWin;
                    }
                    else 
                    {
                        prizeStates.Add("open");
                    }

                    prizeTypes.Add(type);
                    prizeWins.Add((double)prizeGroup.TotalJackPotWin);
                    prizeColors.Add(_prizeColors[(int)prizeGroup.SymbolId]);
                }
            }
            // Same steps for SymbolId 2 groups.
            if (equalFiveGroup != null && equalFiveGroup.Any())
            {
                foreach (var prizeGroup in equalFiveGroup)
                {
                    openedPrizes.Add(prizeGroups.IndexOf(prizeGroup));
                    collectedPrizesCount++;

                    type = prizeGroup.Type == "JackPot" ? prizeGroup.Type + prizeGroup.CollectCount.ToString() : prizeGroup.Type;
                    if (prizeGroup.Type == "JackPot")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("jp_open");

                        _jackpotCounterProvider.ResetJackpotValue((int)prizeGroup.CollectCount);
                    }
                    else if (prizeGroup.Type == "FG" || prizeGroup.Type == "Extra")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("open");

                        fgCount += (double)prizeGroup.TotalJackPotWin;
                    }
                    else
                    {
                        prizeStates.Add("open");
                    }

                    prizeTypes.Add(type);
                    prizeWins.Add((double)prizeGroup.TotalJackPotWin);
                    prizeColors.Add(_prizeColors[(int)prizeGroup.SymbolId]);
                }
            }
            // Same steps for SymbolId 3 groups.
            if (equalSixGroup != null && equalSixGroup.Any())
            {
                foreach (var prizeGroup in equalSixGroup)
                {
                    openedPrizes.Add(prizeGroups.IndexOf(prizeGroup));
                    collectedPrizesCount++;

                    type = prizeGroup.Type == "JackPot" ? prizeGroup.Type + prizeGroup.CollectCount.ToString() : prizeGroup.Type;
                    if (prizeGroup.Type == "JackPot")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("jp_open");

                        _jackpotCounterProvider.ResetJackpotValue((int)prizeGroup.CollectCount);
                    }
                    else if (prizeGroup.Type == "FG" || prizeGroup.Type == "Extra")
                    {
                        specialPrizeIndexes.Add(prizeGroups.IndexOf(prizeGroup));

                        prizeStates.Add("shake");
                        specialPrizeStates.Add("open");

                        fgCount += (double)prizeGroup.TotalJackPotWin;
                    }
                    else
                    {
                        prizeStates.Add("open");
                    }

                    prizeTypes.Add(type);
                    prizeWins.Add((double)prizeGroup.TotalJackPotWin);
                    prizeColors.Add(_prizeColors[(int)prizeGroup.SymbolId]);
                }
            }

            // Counts every group in SpecGroups, including any whose SymbolId is outside 0–3. Those
            // groups appear in none of the lists, so this count can exceed the list lengths.
            bonusProperties.Add("prizeCount", prizeGroups.Count);
            string endPopupType;
            endPopupType = "show_credit";
            // Extra is checked before FG. If both are present the result is
            // "show_credit_fg_extra", and if neither is present it stays "show_credit".
            if(prizeTypes.Any(t => t == "Extra"))
            {
                endPopupType = "show_credit_fg_extra";
            }
            else if (prizeTypes.Any(t => t == "FG"))
            {
                endPopupType = "show_credit_fg";
            }
            bonusProperties.Add("prizeTypes", prizeTypes);
            bonusProperties.Add("prizeWins", prizeWins);
            bonusProperties.Add("prizeColors", prizeColors);
            bonusProperties.Add("openedPrizes", openedPrizes);
            bonusProperties.Add("endPopupType", endPopupType);
            bonusProperties.Add("fgCount", fgCount);
            bonusProperties.Add("prizeStates", prizeStates);
            bonusProperties.Add("specialPrizeIndexes", specialPrizeIndexes);
            // The key is spelled "specialPrizesStates", unlike the local list's name, and readers
            // of the dictionary must use that spelling.
            bonusProperties.Add("specialPrizesStates", specialPrizeStates);
            return bonusProperties;
        }
    }
}
