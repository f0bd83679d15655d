/*
 * Inbox panel view that only passes its root node to its base class.
 */
using Pulse.Scene;

namespace Solrivex.Features.TopPanel
{
    class InboxPanelViewView : BaseViews.Panels.Top.PanelsTopBalanceControllerInboxAspectViewBase
    {
        public InboxPanelViewView(Node root) : base(root)
        {
        }
    }
}
