/*
 * Describes contests as the server returns them, with the requests and responses for running
 * contests, results, history and opponents. DetailedContestInfoDTO is the main record, pulling in
 * ContestUserDTO, prizes, level groups, team data and the winners setup from WinnersConfigDTO and
 * WinnersConfigParamsDTO. Request types add their fields on top of BaseRequest, and response types
 * wrap a single record or a list. Id, the times, the totals and the user count are non-nullable,
 * so absent keys read as zero while the other fields stay null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    /// ContestStart, ContestEnd and TimeMsToEnd arrive as separate keys, and nothing here derives
    /// one from another.
    /// </summary>
    public class DetailedContestInfoDTO
    {
        [JsonProperty("contestConfigId")]
        public long? ContestConfigId;

        [JsonProperty("contestEnd")]
        public long ContestEnd;

        [JsonProperty("contestStart")]
        public long ContestStart;

        /// <summary>
        /// ContestUser and IncludesCurrentUser are separate keys that nothing here ties together,
        /// so ContestUser can be null whatever the flag says.
        /// </summary>
        [JsonProperty("contestUser")]
        public ContestUserDTO ContestUser;

        [JsonProperty("dwhEventSent")]
        public bool? DwhEventSent;

        [JsonProperty("id")]
        public long Id;

        [JsonProperty("includesCurrentUser")]
        public bool? IncludesCurrentUser;

        [JsonProperty("labels")]
        public List<string> Labels;

        [JsonProperty("levelGroups")]
        public List<LevelGroupContestConfigDTO> LevelGroups;

        [JsonProperty("machines")]
        public List<string> Machines;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("prioritizedRun")]
        public bool? PrioritizedRun;

        [JsonProperty("prizeCurrency")]
        public string PrizeCurrency;

        [JsonProperty("prizes")]
        public List<ContestPrizeDTO> Prizes;

        [JsonProperty("ptsCalculationOptions")]
        public PtsCalculationOptionsDTO PtsCalculationOptions;

        [JsonProperty("ptsMarketingMultiplier")]
        public double? PtsMarketingMultiplier;

        [JsonProperty("segmentId")]
        public int? SegmentId;

        /// <summary>
        /// Teams, TeamsConfig and TeamsInfo are three lists with no shared key enforced here;
        /// matching them, for example GroupsConfigDTO.Id against ContestTeamInfoDTO.Team, is left
        /// to the reader.
        /// </summary>
        [JsonProperty("teams")]
        public List<int?> Teams;

        [JsonProperty("teamsConfig")]
        public List<GroupsConfigDTO> TeamsConfig;

        [JsonProperty("teamsInfo")]
        public List<ContestTeamInfoDTO> TeamsInfo;

        [JsonProperty("timeMsToEnd")]
        public long TimeMsToEnd;

        [JsonProperty("totalWin")]
        public double TotalWin;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("useForLeaderboard")]
        public bool? UseForLeaderboard;

        [JsonProperty("usersCount")]
        public int UsersCount;

        [JsonProperty("winnersConfig")]
        public WinnersConfigDTO WinnersConfig;
    }

    /// <summary>
    /// Same single contestId body as ContestIdRequest, under another type.
    /// </summary>
    public class GetContestResultRequest : BaseRequest
    {
        [JsonProperty("contestId")]
        public long? ContestId;
    }

    public class GetContestResultResponse
    {
        [JsonProperty("user")]
        public UserDTO User;

        [JsonProperty("userContestHistory")]
        public UserContestHistoryDTO UserContestHistory;
    }

    public class GetContestHistoryResponse
    {
        [JsonProperty("items")]
        public List<UserContestHistoryDTO> Items;
    }

    /// <summary>
    /// OpponentsRange and WinnersCount are nullable ints, so a request may leave either unset.
    /// </summary>
    public class GetOpponentsAndWinnersRequest : BaseRequest
    {
        [JsonProperty("contestId")]
        public long? ContestId;

        [JsonProperty("opponentsRange")]
        public int? OpponentsRange;

        [JsonProperty("winnersCount")]
        public int? WinnersCount;
    }

    /// <summary>
    /// The response nests all of its data one level down, under opponentsAndPrize.
    /// </summary>
    public class GetOpponentsAndWinnersResponse
    {
        [JsonProperty("opponentsAndPrize")]
        public OpponentsAndPrizeDTO OpponentsAndPrize;
    }

    public class GetOpponentsRequest : BaseRequest
    {
        [JsonProperty("contestId")]
        public long? ContestId;

        [JsonProperty("range")]
        public int? Range;
    }

    public class GetRunningContestsResponse
    {
        [JsonProperty("items")]
        public List<DetailedContestInfoDTO> Items;
    }

    /// <summary>
    /// Winners holds nullable ints, and WinnersConfigParams carries the lists that shape the prize
    /// split.
    /// </summary>
    public class WinnersConfigDTO
    {
        [JsonProperty("winners")]
        public List<int?> Winners;

        [JsonProperty("winnersConfigParams")]
        public WinnersConfigParamsDTO WinnersConfigParams;
    }

    /// <summary>
    /// DecreasePrizeRate, Participants, StaticPrizePool and WinnersSubgroup are separate lists
    /// whose lengths are not checked against each other, so index i in one need not exist in
    /// another.
    /// </summary>
    public class WinnersConfigParamsDTO
    {
        [JsonProperty("decreasePrizeRate")]
        public List<double?> DecreasePrizeRate;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("participants")]
        public List<int?> Participants;

        [JsonProperty("staticPrizePool")]
        public List<double?> StaticPrizePool;

        [JsonProperty("winnersSubgroup")]
        public List<int?> WinnersSubgroup;

        /// <summary>
        /// JsonMap declares no members, so the prize ratio keys and values are dropped when
        /// deserialized; nothing reads them.
        /// </summary>
        [JsonProperty("prizeRatios")]
        public JsonMap PrizeRatios;
    }
}
