/*
 * Caches the daily reward bonuses and exposes their "pp_bonus" entry as the shop gift. The cache
 * is filled either by Refresh, which calls the bonus API, or by UpdateDailyRewardBonuses, which
 * TryShowShopOperation feeds with the payment-page response's bonuses. ShopGiftInfo reads the
 * cache, and CollectShopGift removes the gift from it after a collect attempt.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using MetroLog;
using static MetroLog.LogManagerFactory;

namespace Solrivex.Features.Shop.Services
{
    public class ShopGiftService : IShopGiftService
    {
        private static readonly ILogger Log = DefaultLogManager.GetLogger(nameof(ShopGiftService));
        private readonly BonusApiService _bonusApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;

        private DailyRewardBonusesDTO _dailyRewardBonuses;
        
        /// <summary>
        /// Null when the feature flag is off (it defaults to true), when nothing is cached, or when
        /// no reward has type pp_bonus; the first match wins.
        /// </summary>
        public DailyUserRewardInfoDTO ShopGiftInfo => _clientProperties.Get("features.ppBonus.enabled", true)
            ? _dailyRewardBonuses?.Rewards?.FirstOrDefault(e => e.Type == "pp_bonus")
            : null;

        public ShopGiftService(BonusApiService bonusApiService, ISessionHolder sessionHolder, IClientProperties clientProperties)
        {
            _bonusApiService = bonusApiService;
            _sessionHolder = sessionHolder;
            _clientProperties = clientProperties;
        }

        public async Task Refresh()
        {
            try
            {
                var request = new Network.Api.Common.Dto.BaseRequest
                {
                    Session = _sessionHolder.SessionToken
                };
                // Without internet the previous cache is kept; any other exception propagates to
                // the caller.
                _dailyRewardBonuses = await _bonusApiService.GetDailyRewardBonuses(request).ConfigureAwait(false);
            }
            catch (NoInternetException)
            {
            }
        }

        /// <summary>
        /// Replaces the whole cache, null included.
        /// </summary>
        public void UpdateDailyRewardBonuses(DailyRewardBonusesDTO response) =>_dailyRewardBonuses = response;
        
        
        public async Task<UpdatedUserDTO> CollectShopGift(bool useRvMultiplier)
        {
            var request = new CollectDailyRewardBonusRequest
            {
                Session = _sessionHolder.SessionToken,
                Type = "pp_bonus",
                UseRvMultiplier = useRvMultiplier
            };

            UpdatedUserDTO dto = null;
            try
            {
                // Any failure is logged and dto stays null, so the caller receives null.
                dto = await _bonusApiService.CollectDailyRewardBonus(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error($"Exception during accepting gift item", e);
            }

            // The gift is removed from the cache whether or not the request succeeded, so
            // ShopGiftInfo returns null afterwards.
            if (ShopGiftInfo != null)
            {
                _dailyRewardBonuses?.Rewards.Remove(ShopGiftInfo);
            }

            return dto;
        }
    }
}
