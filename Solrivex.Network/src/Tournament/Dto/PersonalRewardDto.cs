/*
 * Carries the rewards for collected personal rounds, read from the JSON 'personalRounds' array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class PersonalRewardDto
    {
        [JsonProperty("personalRounds")]
        public List<TournamentPersonalRoundRewardDto> PersonalRounds;
    }
}
