/*
 * Holds a before-and-after snapshot of cocktail counts, progress and goal values as plain settable
 * properties with no logic.
 */
namespace Solrivex.FeaturePlugins.ScratchCards.Services
{
	public class ScratchCardsCocktailsReceivedArgs
	{
		public long LastCocktails { get; set; }
		
		public double LastProgress { get; set; }
		
		public double LastGoal { get; set; }
		
		public double CurrentProgress { get; set; }
		
		public double CurrentGoal { get; set; }
		
		public long CurrentCocktails { get; set; }
	}
}
