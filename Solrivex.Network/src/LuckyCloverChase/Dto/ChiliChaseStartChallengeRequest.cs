/*
 * Request body that adds a challenge type string, sent as challengeType, to the shared BaseRequest
 * fields.
 */
using System;
using Solrivex.Network.Api.Common.Dto;

using Newtonsoft.Json;

namespace Solrivex.Network.Api.LuckyCloverChase.Dto
{
    public class ChiliChaseStartChallengeRequest : BaseRequest
    {
        [JsonProperty("challengeType")]
        public String ChallengeType;
    }
}
