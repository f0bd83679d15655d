/*
 * A response pairing a User object with a PiggyBankInfo object, each filled from JSON.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GameFeatures.Dto
{
public class PiggyBankBreakResponse
{
    [JsonProperty("user")]
    public User User;


    [JsonProperty("piggyBankInfo")]
    public PiggyBankInfo PiggyBankInfo;

}
}
