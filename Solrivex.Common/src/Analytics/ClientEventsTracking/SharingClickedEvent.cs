/*
 * A settings toggle event named "sharing", reporting on or off.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class SharingClickedEvent : BaseSettingsEvent
    {
        public SharingClickedEvent(bool value) : base("sharing", value)
        {
        }
    }
}
