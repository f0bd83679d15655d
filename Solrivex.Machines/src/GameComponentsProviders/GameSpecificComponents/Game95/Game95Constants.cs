/*
 * Holds one string constant, FrozenWildGroup, shared by Game95 code.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game95
{
	public class Game95Constants
	{
		public const string FrozenWildGroup = "FrozenWild";
	}
}
