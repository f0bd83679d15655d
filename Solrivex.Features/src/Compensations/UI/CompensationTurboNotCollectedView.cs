/*
 * View for the turbo-not-collected popup; it adds nothing to its base popup view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationTurboNotCollectedView : PopupsPopupsTurboWinsActivatedViewBase
    {
        public CompensationTurboNotCollectedView(Node root) : base(root)
        {
        }
    }
}
