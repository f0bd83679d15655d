/*
 * Wraps a scene root node in the popup base view, adding no members of its own.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Lobby.Common
{
    public class TrackingPopupView : PopupsTrackingPopupViewBase
    {
        public TrackingPopupView(Node root)
            : base(root)
        {
        }
    }
}
