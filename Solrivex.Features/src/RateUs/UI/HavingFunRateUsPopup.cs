/*
 * Rating popup view over a scene node; all its behaviour comes from its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.RateUs.UI
{
    public class HavingFunRateUsPopup : PopupsPopupsRateUsViewBase
    {
        public HavingFunRateUsPopup(Node root) : base(root)
        {
        }
    }
}
