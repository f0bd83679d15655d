/*
 * View for the daily draw info popup, which passes its scene root node to its base class.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using Solrivex.BaseViews.Popups;

    using Pulse.Scene;

    public class DailyDrawInfoView : PopupsPopupsDailyDrawInfoViewBase
    {
        public DailyDrawInfoView(Node root)
            : base(root)
        {
        }
    }
}
