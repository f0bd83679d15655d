/*
 * View for the no-friends popup, adding nothing to its base.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.AskForGifts.UI
{
	public class NoFriendsView : NoSolrivexFriendsViewBase
	{
		public NoFriendsView(Node root) : base(root)
		{
		}
	}
}
