namespace Solrivex.Features.Common
{
	/// <summary>
	/// Position (page) the lobby may be set to.
	/// </summary>
	public enum LobbyPosition
	{
		/// <summary>
		/// Values follow declaration order, so inserting or reordering members changes the integer
		/// of every later position.
		/// </summary>
		Games,
		Invite,
		ShareSheet,
		GiftFeed,
		SendGifts,
		Leaderboard,
		ContestsLeaderboard,
		VipLeaderboard,
		Contests,
		HighRollersRoom
	}
}
