/*
 * Runs refresh operations for a set of flagged targets and skips those whose data is still fresh.
 * The constructor pairs each target with an operation type and, for some targets, with the holder
 * that tracks its last refresh time. DoRefresh walks the enum values and asks RefreshRates for an
 * interval based on the hint and target. It compares that interval with the time since the
 * holder's LastRefresh and awaits the chosen operations one after another through the operation
 * context. ResetData uses the same holder map to clear cached data.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.DailyDraw.Initialization;
using Solrivex.Features.Gifts.Initialization;
using Solrivex.Features.Gifts.Services;
using Solrivex.Features.HourlyBonus.Initialization;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Jackpot;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop.Initialziation;
using Solrivex.Features.VideoAds.Initialization;
using Solrivex.Shared.Utils;
using MetroLog;
using Solrivex.Features.Competitions.Initialization;
using Solrivex.Features.Challenges.Initialization;
using Solrivex.Features.TurboWin;
using Solrivex.Features.ChiliChase.Initialization;

namespace Solrivex.Lobby.Services
{
    public class DataRefresher : IDataRefresher
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DataRefresher>();
        private readonly RefreshRates _refreshRates;
        /// <summary>
        /// Maps each target to the operation type started for it. DoRefresh skips any flagged
        /// target that is missing here.
        /// </summary>
        private readonly Dictionary<RefreshTarget, Type> _refreshOperations;
        /// <summary>
        /// Only these targets are throttled by an interval. A flagged target that has an operation
        /// but no entry here is started on every DoRefresh call.
        /// </summary>
        private readonly Dictionary<RefreshTarget, IRefreshSupport> _refreshSupports;

        public DataRefresher(
            RefreshRates refreshRates, 
            IUserInfoHolder userInfoHolder, 
            ILobbyArenaHolder lobbyArenaHolder,
            IInAppManager inAppManager,
            IGiftHolder giftHolder,
            ICompensationHolder compensationHolder,
            IPersonalOffersManager personalOffersManager,
            IJackpotManager jackpotManager,
            IClientProperties clientProperties,
            IHourlyBonusService hourlyBonusService)
        {
            _refreshRates = refreshRates;
            _refreshOperations = new Dictionary<RefreshTarget, Type>
            {
                { RefreshTarget.UserInfo, typeof(InitUserInfoOperation) },
                { RefreshTarget.GameList, typeof(InitLobbyArenaOperation) },
                { RefreshTarget.Gifts, typeof(InitGiftsCountOperation) },
                { RefreshTarget.InApp, typeof(InitInAppsOperation) },
                { RefreshTarget.Compensations, typeof(InitCompensationsOperation) },
                { RefreshTarget.PersonalOffers, typeof(RefreshPersonalOffersOperation) },
                { RefreshTarget.ClientConfig, typeof(RefreshClientPropertiesOperation) },
                { RefreshTarget.ProgressiveBonus, typeof(InitHourlyBonusOperation) },
                { RefreshTarget.Campaign, typeof(InitCampaignOperation) },
                { RefreshTarget.Challenge, typeof(InitChallengesOperation) },
                { RefreshTarget.VideoAdds, typeof(InitVideoAdsOperation) },
                { RefreshTarget.Subscriptions, typeof(InitSubscriptionsOperation) },
                { RefreshTarget.DailyDraw, typeof(InitDailyDrawOperation) },
                { RefreshTarget.Competition, typeof(InitCompetitionsOperation) },
                { RefreshTarget.ShopGift, typeof(InitShopGiftOperation) },
                { RefreshTarget.TurboWin, typeof(UpdateTurboWinOperation) },
                { RefreshTarget.ChiliChase, typeof(InitChiliChaseOperation) }
            };
            _refreshSupports = new Dictionary<RefreshTarget, IRefreshSupport>
            {
                { RefreshTarget.UserInfo, userInfoHolder },
                { RefreshTarget.GameList, lobbyArenaHolder },
                { RefreshTarget.Gifts, giftHolder },
                { RefreshTarget.InApp, inAppManager },
                { RefreshTarget.Compensations, compensationHolder },
                { RefreshTarget.PersonalOffers, personalOffersManager },
                { RefreshTarget.ClientConfig, clientProperties },
                { RefreshTarget.ProgressiveBonus, hourlyBonusService }
            };
        }

        public async Task DoRefresh(IOperationContext context,RefreshHint hint, RefreshTarget targets, CancellationToken token)
        {
            // Enum.GetValues returns the values sorted by value, so operations start in enum
            // order, not in the order the flags were combined or the dictionary was filled.
            foreach (RefreshTarget target in Enum.GetValues(typeof(RefreshTarget)))
            {
                // Targets that are flagged but have no mapped operation are ignored.
                if (targets.HasFlag(target) && _refreshOperations.ContainsKey(target))
                {
                    if(_refreshSupports.ContainsKey(target))
                    {
                        // Example: with a 30-second interval and a LastRefresh 45 seconds ago,
                        // diff is 45 s and the operation starts; if LastRefresh was 10 seconds
                        // ago, the target is skipped. A zero interval starts the operation
                        // whenever LastRefresh is not later than now.
                        var interval = _refreshRates.GetRefreshRate(hint, target);
                        var diff = DateTime.Now - _refreshSupports[target].LastRefresh;
                        if (diff >= interval)
                        {
                            // Cancellation is checked only just before an operation starts, and
                            // the token is not passed on. An operation that is already running is
                            // awaited to completion, and a cancel stops all remaining targets
                            // through break.
                            if(token.IsCancellationRequested)
                            {
                                break;
                            }
                            Log.Trace("Starting refresh in {0} for {1}; last refresh time was {2:yyyy.MM.dd-HH:mm:ss}, refresh interval {3}",
                                hint.GetDescription(), target.GetDescription(), _refreshSupports[target].LastRefresh, interval);
                            // The operations are awaited in sequence, so each one finishes before
                            // the next target is considered. ConfigureAwait(false) lets the
                            // continuation run off the captured context.
                            await context.StartOperationByType( _refreshOperations[target] ).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        // Same cancellation check as the throttled branch, so a cancel ends the
                        // whole loop here as well.
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }
                        await context.StartOperationByType(_refreshOperations[target]).ConfigureAwait(false);
                    }
                }
            }
        }

        /// <summary>
        /// Clears cached data for flagged targets that have a refresh holder and leaves flagged
        /// targets that have only an operation alone. It starts no operations.
        /// </summary>
        public void ResetData(RefreshTarget targets)
        {
            foreach (RefreshTarget target in Enum.GetValues(typeof(RefreshTarget)))
            {
                if (targets.HasFlag(target) && _refreshSupports.ContainsKey(target))
                {
                    _refreshSupports[target].ResetData();
                }
            }
        }
    }
}
