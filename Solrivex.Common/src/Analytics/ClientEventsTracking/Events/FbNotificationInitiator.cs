/*
 * Lists four Facebook notification sources; Invite carries the tag invite_friends, which does not
 * match its name.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events
{
	public enum FbNotificationInitiator
	{
		[Description("ask_for_gifts")] AskForGifts,
		[Description("send_gifts")] SendGifts,
		[Description("invite_friends")] Invite,
		[Description("gift_feed")] GiftFeed
	}
}
