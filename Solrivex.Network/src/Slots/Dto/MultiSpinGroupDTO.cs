/*
 * Groups a list of MultiSpinRoundDTO rounds with an optional first-win amount and a
 * DraculaSpecGroupDTO read from jackPotsSpecGroup.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class MultiSpinGroupDTO
    {
        [JsonProperty("firstWin")]
        public System.Nullable<double> FirstWin;
        [JsonProperty("groups")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.MultiSpinRoundDTO> Groups;
        [JsonProperty("jackPotsSpecGroup")]
        public Solrivex.Network.Api.Slots.Dto.DraculaSpecGroupDTO JackPotsSpecGroup;
    }
}
