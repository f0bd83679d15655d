/*
 * View for the confirmation popup; it only passes the root node to its generated base.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Privacy.UI
{
    public class ConfirmationView : PopupsPrivacyconfirmationViewBase
    {
        public ConfirmationView(Node root) : base(root)
        {

        }
    }
}
