/*
 * A settings toggle event named "pushes", reporting on or off.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class PushesClickedEvent : BaseSettingsEvent
    {
        public PushesClickedEvent(bool value) : base("pushes", value)
        {
        }
    }
}
