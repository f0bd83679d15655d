/*
 * View for the no-more-friends popup, adding nothing to its base.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.AskForGifts.UI
{
	public class NoMoreFriendsView : NoMoreFriendsViewBase
	{
		public NoMoreFriendsView(Node root) : base(root)
		{
		}
	}
}
