/*
 * Contracts for the tournaments feature: a manager that extends IRefreshService, and a creator
 * that builds prize models and reward nodes. The manager exposes state, history and timing
 * settings, raises events, takes progress through ProcessProgress, and collects personal or
 * tournament rewards, the latter by a campaign id and config id pair.
 */
using System;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Tournament.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;
using Solrivex.Common.Logging;
using Solrivex.Network.Api.Slots.Dto;
using Pulse.Scene;
using System.Collections.Generic;
using static Solrivex.FeaturePlugins.Tournaments.ClientEvents.TournamentsPanelEventValue;

namespace Solrivex.FeaturePlugins.Tournaments.Services
{
    public interface ITournamentsManager : IRefreshService
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        TournamentDto State { get; }
        GetTournamentHistoryResponse TournamentsHistory { get; }
        TimeSpan TimeToEnd { get; }

        int MaxServerTimeWithoutSpinner { get; }

        int MainPopupTooltipDuration { get; }
        int TutorialStepDuration { get; }
        int MainSideDuration { get; }
        int PrimarySideDuration { get; }
        int TooltipDuration { get; }
        int LeadingTooltipSpinsInterval { get; }

        bool ShowTimer { get; }
        /// <summary>
        /// MainSideShownLastTime is the manager's only settable member.
        /// </summary>
        DateTime MainSideShownLastTime { get; set; }

        event Action ProgressUpdate;
        event Action EndFeature;
        event Action<TournamentsCupsReceivedArgs> ProgressReceived;

        Task<PersonalRewardDto> CollectPersonalReward();

        /// <summary>
        /// Both ids are 64-bit longs passed as a pair.
        /// </summary>
        Task<TournamentRewardDto> CollectTournamentReward(long campaignId, long configId);

        Task<GetTournamentHistoryResponse> GetTournamentHistory();

        Task StartNextCycle();

        void ProcessProgress(TournamentProgress progress);

        bool HasPrize(TournamentPrizeDto tournamentPrize);
    }

    /// <summary>
    /// The cut and universal model methods take identical parameters (a nullable prize, goal,
    /// summed goal and extra prizes), so a caller picks the variant by method, not by arguments.
    /// </summary>
    public interface ITournamentsPrizeModelCreator
    {
        TournamentsPrizeModel CreateTournamentsModelWithCutRewards(double? prize, long goal, long sumGoal, List<TournamentAdditionalPrizeDto> additionalRewards);
        TournamentsPrizeModel CreateTournamentsModelWithUniversalRewards(double? prize, long goal, long sumGoal, List<TournamentAdditionalPrizeDto> additionalRewards);

        List<TournamentsReward> CreateCutTournamentRewards(List<TournamentAdditionalPrizeDto> additionalRewards);
        Node CreateCutRewardNode(TournamentAdditionalPrizeDto additionalReward);
        Node CreateUniversalRewardNode(TournamentAdditionalPrizeDto additionalReward);
    }
}
