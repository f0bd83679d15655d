/*
 * Helpers over the booster state received from the server. They answer whether a booster is
 * running, how long it has left, and how many boosters of a type are queued. The state's queue
 * maps type descriptions to counts stored as strings. Any entry that does not parse as an int is
 * treated as absent.
 */
using Solrivex.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.Features.DoubleXP
{
    public static class ExperienceBoosterExtensions
    {
        public static Boolean IsActive(this TimedValue<ExperienceBoosterStateDTO> boosterState)
        {
            // Checks Value for null before calling GetLeftTime, which reads Value with no check.
            // It is true only while time remains.
            return boosterState?.Value != null && boosterState.GetLeftTime().TotalSeconds > 0;
        }

        public static TimeSpan GetLeftTime(this TimedValue<ExperienceBoosterStateDTO> boosterState)
        {
            // The end time is the stamp Time plus TimeToEnd in milliseconds, and a missing
            // TimeToEnd counts as 0. For example, Time 12:00:00 with TimeToEnd 90000 ends at
            // 12:01:30, so at 12:01:00 this returns 30 s. Once that moment passes, the result is
            // negative.
            var leftTime = boosterState.Time.AddMilliseconds(boosterState.Value.TimeToEnd.GetValueOrDefault()) - DateTime.UtcNow;
            return leftTime;
        }
        
        /// <summary>
        /// Returns the parsed count of the first matching entry that is a valid int. A matching
        /// entry such as "abc" is skipped, and the search goes on to later entries. It returns 0
        /// for a null state, a null queue or no usable match.
        /// </summary>
        public static int GetBoostersCount(this ExperienceBoosterStateDTO state, HourlyBonus.Services.XpBoosterType type)
        {
            if (state is null || state.BostersQueue is null)
                return 0;

            foreach (var boosterType in state.BostersQueue)
            {
                if (boosterType.Key == type.GetDescription())
                {
                    if (int.TryParse(boosterType.Value, out int res))
                    {
                        return res;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// True if any entry of any type parses to a count above 0. Zero, negative or unparsable
        /// counts do not count.
        /// </summary>
        public static Boolean HasBoosters(this TimedValue<ExperienceBoosterStateDTO> boosterState)
        {
            var boosters = boosterState?.Value?.BostersQueue;
            if (boosters is null)
                return false;

            foreach (var boosterType in boosters)
            {
                if (int.TryParse(boosterType.Value, out int res) && res > 0)
                {
                    return true;
                }
            }
            
            return false;
        }
    }

    public class ExperienceBoosterConstants
    {
        /// <summary>
        /// ExperienceBoosterSuccessHandler compares a purchase's PurchaseItemType against this
        /// value.
        /// </summary>
        public const string BoosterPurchaseSource = "experience_booster";
        
        public static class Actions
        {
            public const string XpBlastPopup = "xp_blast_popup";
            public const string XpBoosterTooltipAction = "xp_booster_tooltip_action";
        }
    }
}
