/*
 * View for the post-deletion message popup; its base view supplies everything.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountInformView : PopupsSystemPopupsReceivedRequestViewBase
    {
        public DeleteAccountInformView(Node root) : base(root)
        { }
    }
}
