/*
 * Reward popup view: SharingChecked reads the share checkbox's Down state, and ShowSharingCheckbox
 * reveals it with a given default via MarshalAsync.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
	public class RewardChiliChallengeView : BaseViews.Popups.PopupsChiliChasePopupsCrmCompleteViewBase
	{
		public RewardChiliChallengeView(Node root) : base(root) { }

		public bool SharingChecked { get => ShareChb.Down; }

		public void ShowSharingCheckbox(bool sharingDefault)
		{
			Game.MarshalAsync(() =>
			{
				// The "up" event is sent before setting Down, so the given default is the state
				// left in place.
				ShareChb.SendEvent("up");
				ShareChb.Down = sharingDefault;
			});
		}
	}
}
