/*
 * Where the chat opens; Inbox is declared first, so it is the default.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Intercom
{
    public enum IntercomPlace
    {
        [Description("inbox")] Inbox,
        [Description("lobby")] Lobby,
    }
}
