/*
 * Holds install attribution identifiers; Newtonsoft.Json maps each public string field to the
 * camelCase name in its attribute.
 */
using System.Net;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
public class InstallSourceInfo
{
    [JsonProperty("trackerId")]
    public string TrackerId;


    [JsonProperty("adProviderUniqueDeviceId")]
    public string AdProviderUniqueDeviceId;


    [JsonProperty("affiliateId")]
    public string AffiliateId;


    [JsonProperty("campaignId")]
    public string CampaignId;

}
}
