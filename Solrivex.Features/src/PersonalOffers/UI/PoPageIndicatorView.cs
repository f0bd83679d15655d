/*
 * Wraps a multi-offer page indicator scene, exposing its root size for layout and switching the
 * indicator button between up and disabled on the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
	public class PoPageIndicatorView : PopupsPersonalOfferPageIndicatorViewBase
	{
        public PoPageIndicatorView(Node root) : base(root)
		{
		}

		public Size ItemSize => _root.BoundingRect.Size;

		public void EnableIndicator()
		{
			ContextMarshaller.Marshal(Game, () => _indicatorBtn.SendEvent("up"));
		}

		public void DisableIndicator()
		{
			ContextMarshaller.Marshal(Game, () => _indicatorBtn.SendEvent("dis"));
		}
	}
}
