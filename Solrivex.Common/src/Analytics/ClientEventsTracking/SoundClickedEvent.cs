/*
 * A settings toggle event named "sound", reporting on or off.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class SoundClickedEvent : BaseSettingsEvent
    {
        public SoundClickedEvent(bool value) : base("sound", value)
        {
        }
    }
}
