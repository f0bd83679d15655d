/*
 * Scene file names for the Game184 arrow and add-wilds features.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants
{
	public static class Game184Scenes
	{
		public const string Arrow = "feature_arrow.scene";
		public const string AddWilds = "feature_wild.scene";
	}
}
