/*
 * Pairs a minigame's configuration with a player's experience figures for it; every field is
 * nullable, so missing keys deserialize to null.
 */
namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameInfo 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("available")]
        public bool? Available;

        [Newtonsoft.Json.JsonPropertyAttribute("targetXp")]
        public double? TargetXp;

        [Newtonsoft.Json.JsonPropertyAttribute("startXp")]
        public double? StartXp;

        /// <summary>
        /// Nested MinigameConfig object, read with the same key mapping as when it stands alone.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("config")]
        public MinigameConfig Config;

        [Newtonsoft.Json.JsonPropertyAttribute("currentXp")]
        public double? CurrentXp;
    }
}
