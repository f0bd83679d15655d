/*
 * Contract for the spinner winner service: an async Refresh, an enabled flag, the current campaign
 * state and time left, a Reward call that returns campaign state, and two events for info updates
 * and challenge end.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Solrivex.Common.Logging;
using Solrivex.Network.Api.SpinnerWinner;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Newtonsoft.Json.Linq;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Services
{
    public interface ISpinnerWinnerService
    {
        event Action InfoUpdated;
        event Action ChallengeEnded;

        Task Refresh();
        bool Enabled { get; }
        SpinnerWinnerCRMCampaignStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        Task<SpinnerWinnerCRMCampaignStateDTO> Reward();
    }
}
