/*
 * Fixed message texts for sending gifts, asking for gifts and inviting friends, kept as
 * compile-time constants.
 */
namespace Solrivex.Features.Common.UI.Common
{
	public static class FacebookMessages
	{
		public const string SendGift = "These coins will bring you good luck! Collect them now!";

		public const string AskForGift = "What goes around comes around! Try it now with the gifts :)";

		public const string Invite = "Everybody feels lucky for having you as a friend! Join Solrivex slots!";
	}
}
