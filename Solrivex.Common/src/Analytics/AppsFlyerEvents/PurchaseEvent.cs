/*
 * AppsFlyerEvent named af_purchase that records the cost as USD revenue and the product as content
 * id. BrowserAnalyticsService reads the revenue back from these values.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class PurchaseEvent : AppsFlyerEvent
    {
        public PurchaseEvent(double cost, string product) : base("af_purchase")
        {
            _values.Add("af_revenue", cost);
            _values.Add("af_currency", "USD");
            _values.Add("af_content_id", product);
        }
    }
}
