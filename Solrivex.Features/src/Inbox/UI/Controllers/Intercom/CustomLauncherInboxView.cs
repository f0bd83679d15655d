using Solrivex.BaseViews;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    /// <summary>
    /// The support chat button of the inbox (the chat button scene with its unread indicator),
    /// shown in place of the chat SDK's own launcher.
    /// </summary>
    public class CustomLauncherInboxView : LobbyChatBtnViewBase, ICustomLauncherView
    {
        public CustomLauncherInboxView(Node root) : base(root)
        {
        }
    }
}
