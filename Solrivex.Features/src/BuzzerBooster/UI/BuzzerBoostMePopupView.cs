/*
 * The boost-me popup view, with the state of its share checkbox exposed as SharingChecked.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
	public class BuzzerBoostMePopupView : PopupsBuzzerBoosterPopupsBuzzBoostPopupViewBase
	{
		public bool SharingChecked => ShareChb.Down;

		public BuzzerBoostMePopupView(Node root)
			: base(root)
		{
		}
	}
}
