/*
 * AppsFlyerEvent with a caller-chosen name that carries the price as USD revenue and also exposes
 * it as Price.
 */
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class FTDEvent : AppsFlyerEvent
    {
        public double Price { get; }

        public FTDEvent(double price, string eventName) : base(eventName)
        {
            _values.Add("af_revenue", price);
            _values.Add("af_currency", "USD");
            Price = price;
        }
    }
}
