/*
 * View for the final turbo-win popup; it adds only a root-node constructor to its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.TurboWin
{
    public class FinalTurboWinPopup : FinalPopupTurboWinViewBase
    {
        public FinalTurboWinPopup(Node root) : base(root)
        {
        }
    }
}
