/*
 * Source that starts a level-up share (notification, popup or trigger), each with a lowercase
 * Description tag.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum LevelUpSharingInitiator
    {
        [Description("notification")]
        Notification,

        [Description("popup")]
        Popup,

        [Description("trigger")]
        Trigger
    }
}
