using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    /// <summary>
    /// The support chat button of the lobby (the lobby chat button scene with its unread
    /// indicator), shown in place of the chat SDK's own launcher.
    /// </summary>
    public class CustomLauncherLobbyView : LobbyChatBtnLobbyViewBase, ICustomLauncherView
    {
        public CustomLauncherLobbyView(Node root) : base(root)
        {
        }
    }
}
