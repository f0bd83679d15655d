/*
 * Response shape holding one UpdatedUserDTO, read from the updatedUser JSON key.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CancelGiftResponse
    {
        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
