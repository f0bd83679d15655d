/*
 * Keeps the last assigned campaign and the local time of that assignment; ResetData clears both.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Network.Api.CampaignApi.Dto;

namespace Solrivex.Features.Login.Initialization
{
    public class CampaignHolder : ICampaignHolder, IRefreshSupport
    {
        private CampaignDTO _campaign;

        public CampaignHolder()
        {
            LastRefresh = DateTime.MinValue;
        }

        public DateTime LastRefresh { get; private set; }

        public void ResetData()
        {
            LastRefresh = DateTime.MinValue;
            _campaign = null;
        }

        /// <summary>
        /// Every assignment, null included, stamps LastRefresh with DateTime.Now; only the
        /// constructor and ResetData set it back to MinValue.
        /// </summary>
        public CampaignDTO Campaign { get { return _campaign; } set { _campaign = value; LastRefresh = DateTime.Now; } }

    }
}
