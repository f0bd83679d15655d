/*
 * Notification lifecycle values, displayed or closed, paired with NotificationName in Notification
 * events.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum NotificationEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed
    }
}
