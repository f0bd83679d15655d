/*
 * Formats an analytics event as a bracketed list of its wrapper's values, with null values written
 * as ''.
 */
using System.Text;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace SlotTestEngine.dwh
{
    internal class TestClientEventFormatter : ClientEventFormatter
    {
        public TestClientEventFormatter(IClientEventsTrackerSettings settings) : base(settings)
        {
        }

        public override string FormatEvent(ClientEventModel eventModel)
        {
            var dwhWrapper = eventModel as EventModelWrapper;

            var bodyMessageBuilder = new StringBuilder();
            string output = string.Empty;

            // Events that are not an EventModelWrapper produce an empty string.
            if (dwhWrapper != null)
            {
                bodyMessageBuilder.Append("[");
                foreach (var key in dwhWrapper.Keys)
                {
                    var item = dwhWrapper.GetByKey(key);
                    bodyMessageBuilder.Append(item != null ? item : "''");
                    bodyMessageBuilder.Append(" ,");
                }
                // TrimEnd(',') removes only the final comma and leaves the space before it, so
                // values a and b give "[a ,b ]", and a wrapper with no keys gives "[]".
                output = bodyMessageBuilder.ToString().TrimEnd(',') + "]";
            }

            return output;
        }
    }
}
