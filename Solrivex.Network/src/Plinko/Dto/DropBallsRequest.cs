/*
 * Request body for the Plinko drop call, with a nullable "allBalls" flag added to BaseRequest.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class DropBallsRequest: BaseRequest
    {
        [JsonProperty("allBalls")]
        public bool? AllBalls;
    }
}
