/*
 * Type strings shared by daily bonus analytics events: regular and Easter.
 */
namespace Solrivex.Features.DailyBonus
{
	public class DailyBonusConstants
	{
		public const string DailyBonus = "daily_bonus";
		public const string Easter = "daily_easter";
	}
}
