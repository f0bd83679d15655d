/*
 * A time window bounded by start and end timestamps held as longs, plus a list of supported
 * headline names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class CapsuleModeInfo
  {
    [JsonProperty(PropertyName = "endTs")]
    public long? EndTs;

    [JsonProperty(PropertyName = "startTs")]
    public long? StartTs;

    [JsonProperty(PropertyName = "supportedHeadlines")]
    public List<string> SupportedHeadlines;
  }
}
