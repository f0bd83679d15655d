/*
 * AppsFlyer event named "retention" that adds the given day number under the key "day" to _values.
 */
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class RetentionEvent : AppsFlyerEvent
    {
        public RetentionEvent(int dayNumber)
            : base("retention")
        {
            _values.Add("day", dayNumber);
        }
    }
}
