/*
 * Spin progress with a cash amount as a double and two remaining-time values as raw longs.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class FarmOfFunSpinProgressDTO
  {
    [JsonProperty(PropertyName = "spinFarmCash")]
    public double? SpinFarmCash;

    [JsonProperty(PropertyName = "timeToCampaignEnd")]
    public long? TimeToCampaignEnd;

    [JsonProperty(PropertyName = "timeToWeekEnd")]
    public long? TimeToWeekEnd;
  }
}
