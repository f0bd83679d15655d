/*
 * StartOpening request body: the BaseRequest fields plus the index Idx, sent under the key idx.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.PiggyPrize.Dto
{
public class StartOpeningPiggyRequest:BaseRequest

{
[JsonProperty("idx")]            
public int? Idx;
            
}
}
