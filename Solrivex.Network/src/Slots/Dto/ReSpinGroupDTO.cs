/*
 * Groups ReSpinRoundDTO rounds with an optional first-win amount. It has the same shape as
 * MultiSpinGroupDTO, without jackPotsSpecGroup.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class ReSpinGroupDTO
    {
        [JsonProperty("firstWin")]
        public System.Nullable<double> FirstWin;
        [JsonProperty("groups")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.ReSpinRoundDTO> Groups;
    }
}
