/*
 * Piggy configuration carried in UserPiggyResponse: a list of PiggyPrizeConfigGroupDto entries and
 * a nullable slot count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
public class PiggiesConfigDto

{
[JsonProperty("groups")]            
public List<PiggyPrizeConfigGroupDto> Groups;
            
[JsonProperty("slotsCount")]            
public int? SlotsCount;
            
}
}
