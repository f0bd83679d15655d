/*
 * Holds one string constant that names the hourly mini game purchase item type.
 */
namespace Solrivex.Features.HourlyBonus
{
	public static class HourlyBonusConstants
	{
		public const string PurchaseItemType = "hourly_mini_game";
	}
}
