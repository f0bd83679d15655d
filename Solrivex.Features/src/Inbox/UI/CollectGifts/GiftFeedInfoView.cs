/*
 * Concrete gift feed info view that only passes its scene node to the base view.
 */
using Pulse.Scene;
using Solrivex.BaseViews;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GiftFeedInfoView : GiftFeedInfoViewBase
    {
        public GiftFeedInfoView(Node node) : base(node)
        {
        }
    }
}
