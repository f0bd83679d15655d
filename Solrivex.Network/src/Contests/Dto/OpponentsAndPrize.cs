using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Response object for contest opponents and prize pool
    /// </summary>
    public class OpponentsAndPrize
    {
        /// <summary>
        ///  Current system time as epoch millis
        /// </summary>
        [JsonProperty(PropertyName = "nowTs")]
        public System.Nullable<long> NowTs { get; set; }

        /// <summary>
        /// User ids; elements can be null. Names are in TopFriendsNames.
        /// </summary>
        [JsonProperty(PropertyName = "topFriends")]
        public List<System.Nullable<long>> TopFriends { get; set; }

        /// <summary>
        /// Ids of nearby friends; names are in NearFriendsNames.
        /// </summary>
        [JsonProperty(PropertyName = "nearFriends")]
        public List<System.Nullable<long>> NearFriends { get; set; }

        /// <summary>
        /// Parallel to NearFriends by position, but the two lengths are not checked to match.
        /// </summary>
        [JsonProperty(PropertyName = "nearFriendsNames")]
        public List<string> NearFriendsNames { get; set; }

        /// <summary>
        /// Parallel to NewFriends by position, with no length check.
        /// </summary>
        [JsonProperty(PropertyName = "newFriendsNames")]
        public List<string> NewFriendsNames { get; set; }

        /// <summary>
        /// Milliseconds to the end; nullable.
        /// </summary>
        [JsonProperty(PropertyName = "msToFinish")]
        public System.Nullable<long> MsToFinish { get; set; }

        /// <summary>
        ///  The summed win of all the friends users
        /// </summary>
        [JsonProperty(PropertyName = "totalWin")]
        public double TotalWin { get; set; }

        /// <summary>
        /// Nullable prize pool, separate from the non-nullable TotalWin.
        /// </summary>
        [JsonProperty(PropertyName = "prizePool")]
        public System.Nullable<double> PrizePool { get; set; }

        /// <summary>
        /// Level group of the user; null when absent.
        /// </summary>
        [JsonProperty(PropertyName = "levelGroupId")]
        public System.Nullable<long> LevelGroupId { get; set; }

        /// <summary>
        /// Ids of new friends; elements can be null.
        /// </summary>
        [JsonProperty(PropertyName = "newFriends")]
        public List<System.Nullable<long>> NewFriends { get; set; }

        /// <summary>
        /// Nullable, unlike the non-nullable ContestUser.Place.
        /// </summary>
        [JsonProperty(PropertyName = "place")]
        public System.Nullable<int> Place { get; set; }

        /// <summary>
        /// Parallel to BotFriends by position, with no length check.
        /// </summary>
        [JsonProperty(PropertyName = "botFriendsNames")]
        public List<string> BotFriendsNames { get; set; }

        /// <summary>
        ///  Contest's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "contestId")]
        public System.Nullable<long> ContestId { get; set; }

        /// <summary>
        /// Prize count; it may differ from the length of any prize list.
        /// </summary>
        [JsonProperty(PropertyName = "numberOfPrizes")]
        public System.Nullable<int> NumberOfPrizes { get; set; }

        /// <summary>
        ///  Has the contest already ended?
        /// </summary>
        [JsonProperty(PropertyName = "contestEnded")]
        public bool ContestEnded { get; set; }

        /// <summary>
        ///  Total number of participants in the contest
        /// </summary>
        [JsonProperty(PropertyName = "totalUsersCount")]
        public int TotalUsersCount { get; set; }

        /// <summary>
        ///  The name of the top friends users
        /// </summary>
        [JsonProperty(PropertyName = "topFriendsNames")]
        public List<string> TopFriendsNames { get; set; }

        /// <summary>
        /// Ids matched to BotFriendsNames by position.
        /// </summary>
        [JsonProperty(PropertyName = "botFriends")]
        public List<System.Nullable<long>> BotFriends { get; set; }

        /// <summary>
        /// Full records of the opponents; null if omitted.
        /// </summary>
        [JsonProperty(PropertyName = "opponents")]
        public List<ContestUser> Opponents { get; set; }
    }
}
