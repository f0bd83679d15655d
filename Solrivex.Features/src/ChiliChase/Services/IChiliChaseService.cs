/*
 * Holds chili chase state and config, loaded through Initialize and Refresh and signalled through
 * ChiliChaseChanged. StartChiliChase takes a ChiliChallengeType, RewardChiliChase returns a round
 * reward response, and StartNextRound takes no arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Features.ChiliChase.Services
{
    public interface IChiliChaseService
    {
        bool Enabled { get; }
        bool IsActive { get; }

        ChiliChaseConfigAndStateResponse State { get; }
        List<CampaignsChallengeDTO> Config { get; }

        Task Initialize();
        Task Refresh();

        TimeSpan TimeToEnd { get; }

        bool IsRewarded { get; }

        Task StartChiliChase(ChiliChallengeType type);
        Task<ChiliChaseRoundRewardResponse> RewardChiliChase();
        Task StartNextRound();

        event Action ChiliChaseChanged;
    }
}
