/*
 * Holds a cocktail count, the goal and progress toward the next cocktail, and a time-to-end value,
 * all nullable so absent keys read as null.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class ScratchCardsProgress
    {
        [JsonProperty("cocktails")]
        public System.Nullable<long> Cocktails;
        [JsonProperty("nextCocktailsGoal")]
        public System.Nullable<double> NextCocktailsGoal;
        [JsonProperty("nextCocktailsProgress")]
        public System.Nullable<double> NextCocktailsProgress;
        [JsonProperty("timeToEnd")]
        public System.Nullable<long> TimeToEnd;
    }
}
