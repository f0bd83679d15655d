/*
 * Contract for a hot reels campaign manager. It exposes enabled flags, CRM state and time left,
 * async refresh and reward collect, and events for state, progress with a bool, and end.
 */
using Solrivex.Network.Api.CrmCampaign.Dto;
using System;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.HotReels.Services;


namespace Solrivex.FeaturePlugins.HotReels.Services
{
    public interface IHotReelsManager
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        CRMCampaignStateResponse State { get; }

        Task Refresh();
        Task<CRMRoundRewardResponse> CollectRoundReward();

        TimeSpan TimeToEnd { get; }

        event Action<bool> ProgressUpdate;
        event Action StateUpdated;

        event Action EndHotReels;
    }
}
