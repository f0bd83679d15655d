/*
 * Extension helpers for reading contest type and booster timing from contest DTOs. A contest
 * without calculation options counts as "ptsToCoins". Booster times subtract the time since the
 * value was stored, found by comparing TimeUtils.UtcEpoch with TimedValue.EpochTime, from the
 * server-reported remaining milliseconds.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
    public static class ContestExtensions
    {
        public static string GetContestType(this DetailedContestInfoDTO contestInfo)
        {
            return contestInfo.PtsCalculationOptions != null ? contestInfo.PtsCalculationOptions.CalcStrategy : "ptsToCoins";
        }
        
        public static string GetContestType(this UserContestHistoryDTO contestInfo)
        {
            return contestInfo.PtsCalculationOptions != null ? contestInfo.PtsCalculationOptions.CalcStrategy : "ptsToCoins";
        }

        public static bool IsUsd(this DetailedContestInfoDTO contestinfo) => contestinfo.GetContestType() == "usdToCoins";
        
        public static bool IsUsd(this UserContestHistoryDTO contestinfo) => contestinfo.GetContestType() == "usdToCoins";

        public static long CurMsBoosterToEnd(this Solrivex.Common.TimedValue<ContestBoosterDTO> boosterInfo)
        {
            // MsToBoosterEnd of 60000 stored 15000 ms ago gives 45000. A null MsToBoosterEnd gives
            // zero or less.
            return boosterInfo.Value.MsToBoosterEnd.GetValueOrDefault() -
                   (Solrivex.Common.Util.TimeUtils.UtcEpoch - boosterInfo.EpochTime);
        }

        public static long CurMsToFreeCollect(this Solrivex.Common.TimedValue<ContestBoosterDTO> boosterInfo)
        {
            return boosterInfo.Value.MsToFreeCollect.GetValueOrDefault() -
                   (Solrivex.Common.Util.TimeUtils.UtcEpoch - boosterInfo.EpochTime);
        }
        
        /// <summary>
        /// Active while the adjusted remaining time is positive, so an expired or missing booster
        /// end reads as inactive.
        /// </summary>
        public static bool IsBoosterActive(this Solrivex.Common.TimedValue<ContestBoosterDTO> boosterInfo)
        {
            return boosterInfo.CurMsBoosterToEnd() > 0;
        }
        
        /// <summary>
        /// Compares the server timestamp in the opponents result with the user's booster end.
        /// Missing values count as 0, so a missing end reads as inactive.
        /// </summary>
        public static bool IsBoosterActive(this Solrivex.Common.TimedValue<OpponentsAndPrizeDTO> opponents, ContestUserDTO user)
        {
            return opponents.Value.NowTs.GetValueOrDefault() < user.BoosterEndTs.GetValueOrDefault();
        }
    }
}
