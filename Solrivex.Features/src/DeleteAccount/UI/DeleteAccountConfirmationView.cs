/*
 * Popup view for the delete-account final confirmation; all behaviour comes from its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountConfirmationView : PopupsSystemPopupsFinalConfirmationViewBase
    {
        public DeleteAccountConfirmationView(Node root) : base(root)
        { }
    }
}
