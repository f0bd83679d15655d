/*
 * Gathers one snapshot: action results, current and next module lists, a selected index, a crystal
 * count, user info, and progress blocks whose types SpinResultResponse also uses.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class TStaticGamesInfoDTO
    {
        [JsonProperty("actResult")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.TStaticResultDTO> ActResult;
        [JsonProperty("challengeProgress")]
        public Solrivex.Network.Api.Common.Dto.ChallengeProgressDTO ChallengeProgress;
        /// <summary>
        /// Has the same nested string, string, double shape as SpinResultResponse.ConfiguredBets;
        /// the innermost JSON keys are parsed as doubles, so "0.5" becomes 0.5.
        /// </summary>
        [JsonProperty("configuredBets")]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<double, System.Collections.Generic.List<double>>>> ConfiguredBets;
        [JsonProperty("crystals")]
        public System.Nullable<long> Crystals;
        /// <summary>
        /// Modules and NextModules share TStaticModuleDTO, so one reader can process either list.
        /// </summary>
        [JsonProperty("modules")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.TStaticModuleDTO> Modules;
        [JsonProperty("nextModules")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.TStaticModuleDTO> NextModules;
        [JsonProperty("rubyRushProgress")]
        public Solrivex.Network.Api.Slots.Dto.RubyRushProgress RubyRushProgress;
        /// <summary>
        /// Selected is a nullable int, and nothing here checks it against the number of Modules.
        /// </summary>
        [JsonProperty("selected")]
        public System.Nullable<int> Selected;
        [JsonProperty("sideBetsProgress")]
        public Solrivex.Network.Api.Slots.Dto.SideBetsProgress SideBetsProgress;
        [JsonProperty("userInfo")]
        public Solrivex.Network.Api.Common.Dto.UserDTO UserInfo;
    }
}
