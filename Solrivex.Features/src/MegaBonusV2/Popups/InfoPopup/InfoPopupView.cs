/*
 * Info popup view that only passes its scene root node to infoPopupViewBase and adds no members.
 */
using Solrivex.BaseViews;
using Pulse.Components;
using Pulse.Components.Sound;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.Popups.InfoPopup
{
    public class InfoPopupView : infoPopupViewBase
    {
        #region Setup

        public InfoPopupView(Node root)
            : base(root)
        {
        }

        #endregion
    }
}
