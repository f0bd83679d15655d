/*
 * Game184 sound names. AddWilds holds the value wild_fly and Coins holds collect.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants
{
	public static class Game184Sounds
	{
		public const string AddWilds = "wild_fly";
		public const string Coins = "collect";
		public const string Connect = "connect";
		public const string Tranform = "transform";
	}
}
