/*
 * Maps one tournament participant from JSON, with display details, cup count, place, tier and the
 * room and tournament it belongs to.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentUserDto
    {
        [JsonProperty("avatar")] public string Avatar;
        [JsonProperty("campaignId")] public long? CampaignId;
        [JsonProperty("cups")] public long? Cups;
        /// <summary>
        /// Id and UserId come from separate JSON keys with different types, string and nullable
        /// long.
        /// </summary>
        [JsonProperty("id")] public string Id;
        [JsonProperty("name")] public string Name;
        [JsonProperty("place")] public int? Place;
        [JsonProperty("roomId")] public long? RoomId;
        [JsonProperty("socialId")] public string SocialId;
        [JsonProperty("tier")] public int? Tier;
        [JsonProperty("tournamentId")] public long? TournamentId;
        [JsonProperty("userId")] public long? UserId;
    }
}
