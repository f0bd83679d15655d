/*
 * Server error popup view that only passes its scene root to its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Login.UI
{
    public class ServerErrorView : PopupsPopupsSomethingWentWrongViewBase
    {
        public ServerErrorView(Node root) : base(root)
        {
        }

    }
}
