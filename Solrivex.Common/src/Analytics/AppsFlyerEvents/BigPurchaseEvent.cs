/*
 * AppsFlyer event named "bigPurchase" that adds the purchase amount under the key "cost" to the
 * inherited _values.
 */
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class BigPurchaseEvent : AppsFlyerEvent
    {
        public BigPurchaseEvent(double cost)
            : base("bigPurchase")
        {
            _values.Add("cost", cost);
        }
    }
}
