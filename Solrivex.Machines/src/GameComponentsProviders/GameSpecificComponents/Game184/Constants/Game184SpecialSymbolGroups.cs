/*
 * Game184 group names for connected symbols: the full set, plus the activated and deactivated
 * ones.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants
{
	public static class Game184SpecialSymbolGroups
	{
		public const string ConnectedSymbolActivated = "ConnectedSymbolActivated";
		public const string ConnectedSymbolDeactivated = "ConnectedSymbolDeactivated";
		public const string ConnectedSymbols = "ConnectedSymbols";
	}
}
