/*
 * Response that splits gifts into collected and skipped lists of the same TypedGifts shape,
 * alongside the updated user state.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CollectGiftsResponse
    {
        [JsonProperty("collectedGifts")]
        public List<TypedGifts> CollectedGifts;

        [JsonProperty("skippedGifts")]
        public List<TypedGifts> SkippedGifts;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
