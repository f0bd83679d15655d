/*
 * View for the save-changes popup; it only passes the root node to its base class.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.Alerts
{
    public class ProfileSaveChangesView : PopupsProfileCloseEditViewBase
    {
        public ProfileSaveChangesView(Node root) : base(root)
        {
        }
    }
}
