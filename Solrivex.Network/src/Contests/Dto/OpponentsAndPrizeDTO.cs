/*
 * Combines a participant's place, opponents and prize pool for one contest, plus several friend
 * groups. Each friend group arrives as an id list and a separate names list, paired only by
 * position.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class OpponentsAndPrizeDTO
    {
        /// <summary>
        /// BotFriends and BotFriendsNames, like the near, new and top pairs below, match by index;
        /// nothing here checks that the two lists in a pair have equal length.
        /// </summary>
        [JsonProperty("botFriends")]
        public List<long?> BotFriends;

        [JsonProperty("botFriendsNames")]
        public List<string> BotFriendsNames;

        /// <summary>
        /// ContestEnded, TotalUsersCount and TotalWin are non-nullable, so missing keys read as
        /// false or 0 rather than null.
        /// </summary>
        [JsonProperty("contestEnded")]
        public bool ContestEnded;

        [JsonProperty("contestId")]
        public long? ContestId;

        [JsonProperty("levelGroupId")]
        public long? LevelGroupId;

        [JsonProperty("msToFinish")]
        public long? MsToFinish;

        [JsonProperty("nearFriends")]
        public List<long?> NearFriends;

        [JsonProperty("nearFriendsNames")]
        public List<string> NearFriendsNames;

        [JsonProperty("newFriends")]
        public List<long?> NewFriends;

        [JsonProperty("newFriendsNames")]
        public List<string> NewFriendsNames;

        [JsonProperty("nowTs")]
        public long? NowTs;

        [JsonProperty("numberOfPrizes")]
        public int? NumberOfPrizes;

        /// <summary>
        /// Opponents reuses ContestUserDTO, so each opponent row carries the full participant
        /// record.
        /// </summary>
        [JsonProperty("opponents")]
        public List<ContestUserDTO> Opponents;

        [JsonProperty("place")]
        public int? Place;

        [JsonProperty("prizePool")]
        public double? PrizePool;

        [JsonProperty("topFriends")]
        public List<long?> TopFriends;

        [JsonProperty("topFriendsNames")]
        public List<string> TopFriendsNames;

        [JsonProperty("totalUsersCount")]
        public int TotalUsersCount;

        [JsonProperty("totalWin")]
        public double TotalWin;
    }
}
