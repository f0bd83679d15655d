using System;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.Network.SpinnerWinner;
using Solrivex.Services.Navigation.Auxiliary;
using Solrivex.Shared.Consts;
using Solrivex.Shared.Localization;
using Pulse.Services;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Solrivex.Common.Logging;
using Solrivex.Common.Utils.Extensions;
using Solrivex.Network.Api.SpinnerWinner;
using Solrivex.Services.Downloading;
using Solrivex.Shared.DownloadableData;
using Solrivex.Shared.Trace;
using Solrivex.Services.Localization.Balance;
using Solrivex.Services.Panels;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.Common.Utils;
using Pulse.Resources;
using Newtonsoft.Json.Linq;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Services
{
    /// <summary>
    /// Spinner winner campaign contract. Reward returns the campaign state once the reward is
    /// taken.
    /// </summary>
    public interface ISpinnerWinnerService
    {
        event Action InfoUpdated;
        /// <summary>
        /// Raised when the challenge ends, separate from InfoUpdated.
        /// </summary>
        event Action ChallengeEnded;

        Task Refresh();
        bool Enabled { get; }
        SpinnerWinnerCRMCampaignStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        Task<SpinnerWinnerCRMCampaignStateDTO> Reward();
    }
}
