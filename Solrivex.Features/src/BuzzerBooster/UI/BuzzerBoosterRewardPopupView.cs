/*
 * The reward popup view, with the state of its share checkbox exposed as SharingChecked.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
	public class BuzzerBoosterRewardPopupView : PopupsBuzzerBoosterPopupsBuzzBoostEndViewBase
	{
		public bool SharingChecked => ShareChb.Down;

		public BuzzerBoosterRewardPopupView(Node root)
			: base(root)
		{
		}
	}
}
