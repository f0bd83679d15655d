/*
 * One entry of a campaign's CampaignElements list, identified by Id with a Type and SubType pair.
 */
namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class CampaignElement 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("subType")]
        public string SubType;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public long? Id;

        /// <summary>
        /// Nullable, so an element without an order key has null, not zero.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("order")]
        public int? Order;
    }
}
