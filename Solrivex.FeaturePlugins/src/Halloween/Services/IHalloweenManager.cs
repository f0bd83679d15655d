/*
 * Contract for a Halloween manager that merges the CashInVegas, piggy-headline and refresh
 * contracts. It adds durations and a warning time in whole seconds, a settable last mini-game
 * time, per-map tooltip checks and a mini-game remaining-time query.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.Halloween.Services
{
    public interface IHalloweenManager : ICashInVegasManager, IHeadlineManagerWithPiggy, IRefreshService
    {
        int ShowWarningTooltipChallengeInSeconds { get; }
        int RegularDurationInSeconds { get; }
        int MiniGameDurationInSeconds { get; }
        DateTime MiniGameShownLastTime { get; set; }

        Task<bool> FirstTooltipIsShown();
        Task<bool> HurryTooltipIsShown(int mapIndex);
        Task<bool> EndChallengeTooltipIsShown(int mapIndex);

        TimeSpan GetChallengeRemainTime(CashInVegasMiniGameDTO miniGame);
    }
}
