/*
 * Keeps the latest daily bonus and bonus wheel data along with the times they were refreshed,
 * using DateTime.MinValue to mean never refreshed. ResetDailyBonus and SetMegaBonusInfo both raise
 * MegaBonusInfoUpdated, so listeners hear about both a clear and a new wheel payload.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Common;


namespace Solrivex.Features.Login.Initialization
{
    public class BonusHolder : IBonusHolder, IRefreshSupport
    {
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Starts with an empty handler, so it can be invoked without a null check.
        /// </summary>
        public event Action MegaBonusInfoUpdated = () => { };


        public BonusHolder(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
            LastRefresh = DateTime.MinValue;
            DailyBonusRefresh = DateTime.MinValue;
        }

        public DailyBonusInfoDTO DailyBonusInfoDTO { get; set; }
        public DateTime DailyBonusRefresh { get; set; }
        public DailyBonusWheelInfoDTO MegaBonusInfo { get; private set; }
        public DateTime MegaBonusRefresh { get; private set; }
        public DateTime LastRefresh { get; private set; }
        /// <summary>
        /// Clears only LastRefresh; the stored bonus data and its refresh times are left as they
        /// are.
        /// </summary>
        public void ResetData()
        {
            LastRefresh = DateTime.MinValue;
        }
        public void ResetDailyBonus()
        {
            DailyBonusInfoDTO = null;
            DailyBonusRefresh = DateTime.MinValue;
            MegaBonusInfoUpdated();
        }
        public void SetMegaBonusInfo(DailyBonusWheelInfoDTO info)
        {
            MegaBonusInfo = info;
            MegaBonusRefresh = DateTime.UtcNow;
            MegaBonusInfoUpdated();
        }

        /// <summary>
        /// Read from client properties on every access, with true passed as the fallback.
        /// </summary>
        public bool MegaBonusEnabled => _clientProperties.Get<bool>("features.dailyBonus.enabled", true);
    }

}
