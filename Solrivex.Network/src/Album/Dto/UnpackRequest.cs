/*
 * Request body giving the pack type to open, added to BaseRequest's fields.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Album.Dto
{
    public class UnpackRequest : BaseRequest
    {
        [JsonProperty("packType")]
        public string PackType;
    }
}
