/*
 * One configuration group, pairing a piggy type string with its MillisToOpen value as a nullable
 * long.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
public class PiggyPrizeConfigGroupDto

{
[JsonProperty("millisToOpen")]            
public long? MillisToOpen;
            
[JsonProperty("piggyType")]            
public string PiggyType;
            
}
}
