/*
 * View for the delete-account warning popup; its base view supplies everything.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountWarningView : PopupsSystemPopupsProgressLostViewBase
    {
        public DeleteAccountWarningView(Node root) : base(root)
        { }
    }
}
