/*
 * Declares the JSON shapes for contest participants, prizes, teams, winners and leaderboard data,
 * each mapped field by field through Newtonsoft attributes with no logic of its own.
 * ContestUserDTO is the central record: ContestWinnersDTO, GetContestLeaderBoardResponse and
 * OpponentsAndPrizeDTO all carry it, and it nests LeaderBoardPointsDTO. Three pairs of classes
 * have identical fields (GroupsConfig and GroupsConfigDTO, LeaderBoardPoints and
 * LeaderBoardPointsDTO, PtsCalculationOptions and PtsCalculationOptionsDTO). Different parents use
 * each member of a pair, so their instances are not interchangeable without copying. Most fields
 * are nullable, so an omitted key stays null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class ContestPrizeDTO
    {
        /// <summary>
        /// BalanceBonus is a plain double, so a prize without this key reads as 0 rather than null;
        /// Id and Place stay nullable.
        /// </summary>
        [JsonProperty("balanceBonus")]
        public double BalanceBonus;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("place")]
        public int? Place;
    }

    /// <summary>
    /// Per-team totals, one entry per team in DetailedContestInfoDTO.TeamsInfo; every field is
    /// nullable.
    /// </summary>
    public class ContestTeamInfoDTO
    {
        [JsonProperty("players")]
        public int? Players;

        [JsonProperty("pts")]
        public double? Pts;

        [JsonProperty("team")]
        public int? Team;

        [JsonProperty("userInTeam")]
        public bool? UserInTeam;

        [JsonProperty("win")]
        public double? Win;
    }

    /// <summary>
    /// One participant row, reused for winners, leaderboard tops, the current user and opponents.
    /// Its booster fields mirror ContestBoosterDTO, but the multiplier arrives under the
    /// boosterMultiplier key.
    /// </summary>
    public class ContestUserDTO
    {
        [JsonProperty("avatarId")]
        public string AvatarId;

        [JsonProperty("boosterEndTs")]
        public long? BoosterEndTs;

        [JsonProperty("boosterMultiplier")]
        public int? BoosterMultiplier;

        [JsonProperty("boosterStartTs")]
        public long? BoosterStartTs;

        [JsonProperty("boostersCount")]
        public int? BoostersCount;

        [JsonProperty("contestEnd")]
        public long? ContestEnd;

        [JsonProperty("contestId")]
        public long? ContestId;

        /// <summary>
        /// Scores come twice, as DblScores, a nullable double, and as Scores, a long; the two keys
        /// are independent and nothing here keeps them in step.
        /// </summary>
        [JsonProperty("dblScores")]
        public double? DblScores;

        [JsonProperty("featuresMask")]
        public long? FeaturesMask;

        [JsonProperty("forceNotSocial")]
        public bool? ForceNotSocial;

        [JsonProperty("freshUser")]
        public bool? FreshUser;

        /// <summary>
        /// Friend ids are nullable longs, so the list may hold null entries as well as being null
        /// itself.
        /// </summary>
        [JsonProperty("friends")]
        public List<long?> Friends;

        [JsonProperty("leaderBoardPointsDto")]
        public LeaderBoardPointsDTO LeaderBoardPointsDto;

        [JsonProperty("leaderBoardPrize")]
        public double? LeaderBoardPrize;

        [JsonProperty("levelGroupId")]
        public long? LevelGroupId;

        [JsonProperty("name")]
        public string Name;

        /// <summary>
        /// Place and Scores are non-nullable, so a row missing either key reads as 0, the same as a
        /// real zero.
        /// </summary>
        [JsonProperty("place")]
        public int Place;

        [JsonProperty("scores")]
        public long Scores;

        [JsonProperty("socialId")]
        public string SocialId;

        [JsonProperty("socialNetwork")]
        public string SocialNetwork;

        [JsonProperty("team")]
        public int? Team;

        [JsonProperty("userId")]
        public string UserId;

        [JsonProperty("userTier")]
        public int? UserTier;

        [JsonProperty("userWin")]
        public double? UserWin;
    }

    /// <summary>
    /// A separate type with the same single contestId field as ContestIdRequest.
    /// </summary>
    public class GetContestWinnersRequest : BaseRequest
    {
        [JsonProperty("contestId")]
        public long? ContestId;
    }

    /// <summary>
    /// AllPrizes lists the prize table and Winners the ranked rows; nothing here pairs a winner
    /// with a prize, so a caller must match them, for example ContestPrizeDTO.Place against
    /// ContestUserDTO.Place.
    /// </summary>
    public class ContestWinnersDTO
    {
        [JsonProperty("allPrizes")]
        public List<ContestPrizeDTO> AllPrizes;

        [JsonProperty("winners")]
        public List<ContestUserDTO> Winners;
    }

    /// <summary>
    /// Leaderboard rules; PercentileMultipliers gives one multiplier per top percentile or special
    /// place, and MinMultiplier is a separate floor value.
    /// </summary>
    public class ContestsLeaderBoardConfigDTO
    {
        [JsonProperty("allowSaUsers")]
        public bool? AllowSaUsers;

        [JsonProperty("configType")]
        public string ConfigType;

        [JsonProperty("minLevel")]
        public int? MinLevel;

        [JsonProperty("minMultiplier")]
        public double? MinMultiplier;

        [JsonProperty("percentileMultipliers")]
        public List<PercentileMultiplierDTO> PercentileMultipliers;
    }

    /// <summary>
    /// Leaderboard payload holding the config, current and previous top lists, the caller's own row
    /// and the remaining time; each part stays null when its key is absent.
    /// </summary>
    public class GetContestLeaderBoardResponse
    {
        [JsonProperty("config")]
        public ContestsLeaderBoardConfigDTO Config;

        [JsonProperty("currentTop")]
        public List<ContestUserDTO> CurrentTop;

        [JsonProperty("currentUser")]
        public ContestUserDTO CurrentUser;

        [JsonProperty("previousTop")]
        public List<ContestUserDTO> PreviousTop;

        [JsonProperty("tsToEndOfLeaderBoard")]
        public long? TsToEndOfLeaderBoard;
    }

    /// <summary>
    /// Same keys as GroupsConfigDTO; this type backs UserContestHistoryDTO.TeamConfig, while
    /// GroupsConfigDTO backs DetailedContestInfoDTO.TeamsConfig.
    /// </summary>
    public class GroupsConfig
    {
        [JsonProperty("avatar")]
        public string Avatar;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("name")]
        public string Name;
    }

    public class GroupsConfigDTO
    {
        [JsonProperty("avatar")]
        public string Avatar;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("name")]
        public string Name;
    }

    /// <summary>
    /// Twin of LeaderBoardPointsDTO with the same keys; UserContestHistoryDTO uses this one and
    /// ContestUserDTO the DTO variant.
    /// </summary>
    public class LeaderBoardPoints
    {
        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("points")]
        public long? Points;

        [JsonProperty("specialPlace")]
        public int? SpecialPlace;

        [JsonProperty("topPercentile")]
        public double? TopPercentile;
    }

    public class LeaderBoardPointsDTO
    {
        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("points")]
        public long? Points;

        [JsonProperty("specialPlace")]
        public int? SpecialPlace;

        [JsonProperty("topPercentile")]
        public double? TopPercentile;
    }

    /// <summary>
    /// One level group of a contest, listed in DetailedContestInfoDTO.LevelGroups;
    /// DefaultPrizeTotal is non-nullable, so it reads as 0 when the key is absent.
    /// </summary>
    public class LevelGroupContestConfigDTO
    {
        [JsonProperty("defaultPrizeTotal")]
        public double DefaultPrizeTotal;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("maxLevel")]
        public int? MaxLevel;

        [JsonProperty("minLevel")]
        public int? MinLevel;

        [JsonProperty("nodeIndex")]
        public int? NodeIndex;
    }

    /// <summary>
    /// One row of ContestsLeaderBoardConfigDTO.PercentileMultipliers: the keys of
    /// LeaderBoardPointsDTO without points.
    /// </summary>
    public class PercentileMultiplierDTO
    {
        [JsonProperty("multiplier")]
        public double? Multiplier;

        [JsonProperty("specialPlace")]
        public int? SpecialPlace;

        [JsonProperty("topPercentile")]
        public double? TopPercentile;
    }

    /// <summary>
    /// Twin of PtsCalculationOptionsDTO; UserContestHistoryDTO uses this one and
    /// DetailedContestInfoDTO the DTO variant. CalcStrategy is a plain string, not an enum, so an
    /// unfamiliar value deserializes as is.
    /// </summary>
    public class PtsCalculationOptions
    {
        [JsonProperty("calcStrategy")]
        public string CalcStrategy;

        [JsonProperty("defaultBetCoef")]
        public double? DefaultBetCoef;

        [JsonProperty("maxBetCoef")]
        public double? MaxBetCoef;

        [JsonProperty("minBetCoef")]
        public double? MinBetCoef;

        [JsonProperty("ptsToUsdCoef")]
        public double? PtsToUsdCoef;
    }

    public class PtsCalculationOptionsDTO
    {
        [JsonProperty("calcStrategy")]
        public string CalcStrategy;

        [JsonProperty("defaultBetCoef")]
        public double? DefaultBetCoef;

        [JsonProperty("maxBetCoef")]
        public double? MaxBetCoef;

        [JsonProperty("minBetCoef")]
        public double? MinBetCoef;

        [JsonProperty("ptsToUsdCoef")]
        public double? PtsToUsdCoef;
    }
}
