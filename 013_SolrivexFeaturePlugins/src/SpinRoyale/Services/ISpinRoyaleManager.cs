using System;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Spinroyal.Dto;
using Solrivex.Network.Spinroyal;
using Solrivex.Services.Navigation.Auxiliary;
using Solrivex.Services.SlotServices;
using Solrivex.Services.SlotServices.ErrorHandlers;
using Solrivex.FeaturePlugins.SpinRoyale.ClientEvents;
using Solrivex.Services.Network;
using Solrivex.Services.Storage;
using Solrivex.Services.Tunables;
using Solrivex.Services.VipServices;
using Solrivex.Services.VipServices.Model;
using Solrivex.Shared.Consts;
using Solrivex.Shared.DownloadableData;
using Solrivex.Shared.Features.SpinRoyale;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.Services.Localization.Balance;
using Solrivex.Cashout;
using Solrivex.Common.Logging;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto.Pbox;
using Solrivex.Shared.CashoutRequest.TakeOutDto;
using Solrivex.Shared.Inapp.Triggering.Dto;
using Solrivex.Shared.Utils.Extensions;
using Pulse.Services;
using UI.Steps;
using static Solrivex.FeaturePlugins.SpinRoyale.SpinRoyaleConstants.ClientProperties;
using Solrivex.Services.Inapps.ClientProperties;
using Solrivex.Services.Inapps.Triggering;
using Solrivex.Shared.Utils;
using static Solrivex.FeaturePlugins.SpinRoyale.ClientEvents.SpinRoyalePanelEventValue;
using Solrivex.Services.Panels;
using Solrivex.Common.Descriptors.AppVersions;
using Solrivex.Services.Advertising;
using Solrivex.Services.Advertising.Session;
using Solrivex.Auxiliaries.Network.CashoutService;


namespace Solrivex.FeaturePlugins.SpinRoyale.Services
{
    /// <summary>
    /// Contract for the spin contest feature. All its durations are in milliseconds, as the
    /// property names say.
    /// </summary>
    public interface ISpinRoyaleManager : IRefreshService
    {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        int TimerCoinsDurationMilliseconds { get; }
        int TimerDurationMilliseconds { get; }
        int TooltipDurationMilliseconds { get; }
        int MaxServerTimeWithoutSpinnerMilliseconds { get; }
        SpinRoyalDto State { get; }
        TimeSpan TimeToEnd { get; }
        event Action ProgressUpdate;
        event Action EndFeature;
        /// <summary>
        /// Raised with arguments when progress arrives; ProgressUpdate carries none.
        /// </summary>
        event Action<SpinRoyaleProgressEventArgs> ProgressReceived;
        DateTime TimerShownLastTime { get; set; }
        /// <summary>
        /// Feeds progress that arrived from elsewhere into the manager.
        /// </summary>
        void ProcessProgress(SpinRoyalProgressDto progress);
        Task<SpinRoyalCollectedRewardDto> CollectReward();
        Task UpdateQB();
    }
}
