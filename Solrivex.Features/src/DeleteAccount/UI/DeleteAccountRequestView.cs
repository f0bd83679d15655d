/*
 * View for the delete-account request popup; its base view supplies everything.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountRequestView : PopupsSystemPopupsDeleteAccountViewBase
    {
        public DeleteAccountRequestView(Node root) : base(root)
        { }
    }
}
