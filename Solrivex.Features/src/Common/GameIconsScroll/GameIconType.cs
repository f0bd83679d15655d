/*
 * Distinguishes ordinary lobby game icons from progressive jackpot game icons.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
	public enum GameIconType
	{
		Lobby,
		ProgressiveJackpot
	}
}
