/*
 * Kinds of entries that can appear in the game icons scroll.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
	public enum IconType
	{
		Banner,
		Machine,
		DailyDraw,
		Competition,
		Jackpot,
		ChiliChase,
		TurboInfo
	}
}
