/*
 * Store rating popup view; all its behaviour comes from its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsPopup : PopupsRateUsPopupRateUsViewBase
    {
        public RateUsPopup(Node root) : base(root)
        {
        }
    }
}
