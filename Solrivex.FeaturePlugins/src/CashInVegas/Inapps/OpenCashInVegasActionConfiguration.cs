/*
 * Registers the "open_cash_in_vegas" in-app type with OpenCashInVegasAction as its handler. It
 * decides from the feature manager's current state whether such messages are shown in campaigns
 * and in the inbox.
 */
using System;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.Inapps
{
    internal class OpenCashInVegasActionConfiguration : IInAppActionConfiguration
    {
        private readonly ICashInVegasManager _cashInVegasManager;

        public OpenCashInVegasActionConfiguration(ICashInVegasManager cashInVegasManager)
        {
            _cashInVegasManager = cashInVegasManager;
        }

        public string InAppType => "open_cash_in_vegas";
        public Type HandlerType => typeof(OpenCashInVegasAction);
        public bool OpenOnTopOfInbox => true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            // All three conditions must hold: the feature is enabled, its state has been loaded,
            // and time remains. A TimeToEnd of zero or less hides the message, and so does a null
            // State. The message content is never examined.
            return _cashInVegasManager.Enabled && _cashInVegasManager.State != null && _cashInVegasManager.TimeToEnd.TotalMilliseconds > 0;
        }

        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            // The inbox applies the same rule as campaigns, so the two places cannot disagree.
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
