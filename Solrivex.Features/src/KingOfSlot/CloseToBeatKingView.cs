/*
 * Popup view that adds nothing to KingOfSlotViewBase beyond passing on the root node.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.KingOfSlot
{
	public class CloseToBeatKingView : KingOfSlotViewBase
	{
		public CloseToBeatKingView(Node root) : base(root) { }
	}
}
