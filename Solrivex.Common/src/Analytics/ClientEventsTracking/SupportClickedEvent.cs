/*
 * A "settings"/"support" event whose value is the fixed text "opened", one event per tracked
 * opening.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class SupportClickedEvent : BaseClientEvent
    {
        public SupportClickedEvent() : base("settings", "support") { }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = "opened";
        }
    }
}
