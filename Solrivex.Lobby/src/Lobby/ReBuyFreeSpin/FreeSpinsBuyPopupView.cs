/*
 * Wraps a scene root in the free-spins buy popup base view and adds no behaviour.
 */
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.ReBuyFreeSpin
{
    public class FreeSpinsBuyPopupView : PopupsFreeSpinsBuyPopupViewBase
    {
        public FreeSpinsBuyPopupView(Node root)
            : base(root)
        {
        }
    }
}
