/*
 * Piggy state returned by GetUserPiggy, StartOpening and BreakUnresolvedPiggy, and embedded in
 * PiggyOpeningResultResponse. It holds the bag, the config, the opening piggy, payment options and
 * an unresolved piggy; any absent key leaves its field null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
public class UserPiggyResponse

{
[JsonProperty("bag")]            
public List<PiggyResponse> Bag;
            
[JsonProperty("config")]            
public PiggiesConfigDto Config;
            
[JsonProperty("openingPiggy")]            
public OpeningPiggyResponse OpeningPiggy;
            
[JsonProperty("paymentOptions")]            
public List<PaymentOptionDTO> PaymentOptions;
            
[JsonProperty("unresolved")]            
public PiggyResponse Unresolved;
            
}
}
