/*
 * Popup view for the inactive-session screen, adding nothing to its generic popup base.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features
{
    public class NotActiveSessionView : PopupsPopupsGenericPopupViewBase
    {
        public NotActiveSessionView(Node root) : base(root)
        {
        }
    }
}
