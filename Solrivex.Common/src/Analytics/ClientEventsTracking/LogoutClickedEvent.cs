/*
 * A "settings"/"logout" event whose value is the fixed text "clicked", written after the base
 * fields, one event per tracked click.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class LogoutClickedEvent : BaseClientEvent
    {
        public LogoutClickedEvent() : base("settings", "logout")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = "clicked";
        }
    }
}
