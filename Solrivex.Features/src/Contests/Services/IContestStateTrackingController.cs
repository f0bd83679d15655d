/*
 * Declares per-contest tracking that returns the contest info plus booster and opponents data
 * wrapped in TimedValue, with resets for their update times.
 */
using Solrivex.Common;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
    public interface IContestStateTrackingController
    {
        long ContestId { get; }
        
        RunningContestInfo GetContestInfo();
        TimedValue<ContestBoosterDTO> GetBoosterInfo();
        TimedValue<OpponentsAndPrizeDTO> GetOpponentsAndPrize(int range);

        void ResetOpponentsUpdateTime();
        void ResetBoostersUpdateTime();
    }
}
