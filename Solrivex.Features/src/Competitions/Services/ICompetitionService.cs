/*
 * Exposes the current competition: an enabled flag, its info, the time left and the last free
 * spins info. It also offers an async refresh and a reward request by competition id, with events
 * raised on update and on end.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.Competitions.Services
{
    public interface ICompetitionService
    {
        bool Enabled { get; }
        CompetitionInfoDTO Info { get; }
        TimeSpan TimeToEnd { get; }
        FreeSpinsInfoDTO LastFreeSpinsInfo { get; }
        Task<CompetitionRewardResultDTO> RewardCompetition(long competitionId);
        Task Refresh();
        event Action CompetitionUpdated;
        event Action CompetitionEnded;
    }
}
