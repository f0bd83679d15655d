/*
 * Share sheet view with no members of its own; everything comes from LobbyInviteViewBase over the
 * given root node.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ShareSheet
{
    public class ShareSheetView : LobbyInviteViewBase
    {
        public ShareSheetView(Node root) : base(root)
        { }
    }
}
