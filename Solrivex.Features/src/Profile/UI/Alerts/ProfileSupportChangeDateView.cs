/*
 * View for the profile date support popup; it only forwards the root node to its base.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.Alerts
{
    public class ProfileSupportChangeDateView : PopupsProfileDateSecondViewBase
    {
        public ProfileSupportChangeDateView(Node root) : base(root)
        {
        }
    }
}
