/*
 * Declares plain data holders that Newtonsoft.Json fills from, or writes to, slot-game API
 * payloads, with each public field bound to a JSON key by its JsonProperty attribute rather than
 * by its C# name. The types have no methods or validation. Where one type holds another, such as
 * TournamentProgress holding TournamentUser or UpgradeGroupDTO holding a list of its own kind,
 * that nesting mirrors the nesting in the JSON. Most value fields are nullable, so a key that is
 * missing or null reads as null rather than zero, and callers must check HasValue before using it.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
    public class TStaticModuleDTO
    {
        /// <summary>
        /// Each property of the JSON "attributes" object becomes one entry keyed by its name, so
        /// its values must be JSON numbers to convert to double.
        /// </summary>
        [JsonProperty("attributes")] public Dictionary<string, double> Attributes;

        [JsonProperty("buttons")] public List<TStaticButtonDTO> Buttons;

        /// <summary>
        /// Level and Status stay null when the payload omits them, which keeps "not sent" distinct
        /// from a real 0.
        /// </summary>
        [JsonProperty("level")] public int? Level;

        [JsonProperty("name")] public string Name;

        [JsonProperty("status")] public int? Status;
    }

    public class TStaticResultDTO
    {
        [JsonProperty("bet")] public double? Bet;

        [JsonProperty("dValue")] public double? DValue;

        [JsonProperty("name")] public string Name;

        [JsonProperty("type")] public int? Type;

        [JsonProperty("value")] public int? Value;
    }

    public class TournamentProgress
    {
        [JsonProperty("balanceCups")] public long? BalanceCups;

        [JsonProperty("cupsAmount")] public int? CupsAmount;

        [JsonProperty("timeToEnd")] public long? TimeToEnd;

        [JsonProperty("timeToQualificationEnd")]
        public long? TimeToQualificationEnd;

        /// <summary>
        /// This holds the nested "tournamentUser" object and stays null if that key is absent, so
        /// check it before reading its fields.
        /// </summary>
        [JsonProperty("tournamentUser")] public TournamentUser TournamentUser;
    }

    public class TournamentUser
    {
        [JsonProperty("avatar")] public string Avatar;

        [JsonProperty("campaignId")] public long? CampaignId;

        [JsonProperty("cups")] public long? Cups;

        [JsonProperty("endTs")] public long? EndTs;

        [JsonProperty("extraParams")] public JsonMap ExtraParams;

        [JsonProperty("id")] public string Id;

        [JsonProperty("name")] public string Name;

        [JsonProperty("place")] public int? Place;

        [JsonProperty("prizeMultiplier")] public double? PrizeMultiplier;

        [JsonProperty("roomId")] public long? RoomId;

        [JsonProperty("socialId")] public string SocialId;

        [JsonProperty("tier")] public int? Tier;

        [JsonProperty("tournamentId")] public long? TournamentId;

        [JsonProperty("userId")] public long? UserId;
    }

    public class TutorialFinishedInfoDTO
    {
        [JsonProperty("tutorialFinished")] public bool? TutorialFinished;

        [JsonProperty("tutorialSpinNumber")] public int? TutorialSpinNumber;
    }

    public class UnstructuredRewardDTO
    {
        [JsonProperty("bonusCurrency")] public string BonusCurrency;

        [JsonProperty("empty")] public bool? Empty;
    }

    /// <summary>
    /// The "include" list nests further groups of this same type to any depth, and each level's
    /// list is null when its key is omitted.
    /// </summary>
    public class UpgradeGroupDTO
    {
        /// <summary>
        /// Id, Value and Value2 are not nullable, so an absent key leaves 0, while an explicit JSON
        /// null for them makes Newtonsoft.Json throw during deserialization.
        /// </summary>
        [JsonProperty("id")] public int Id;

        [JsonProperty("include")] public List<UpgradeGroupDTO> Include;

        [JsonProperty("subType")] public string SubType;

        [JsonProperty("type")] public string Type;

        [JsonProperty("value")] public double Value;

        [JsonProperty("value2")] public double Value2;
    }

    public class UserJackpotStateDto
    {
        [JsonProperty("coinsWin")] public double? CoinsWin;

        [JsonProperty("entryPoints")] public double? EntryPoints;

        [JsonProperty("hasEntered")] public bool? HasEntered;

        [JsonProperty("jackpotId")] public string JackpotId;

        [JsonProperty("lines")] public int? Lines;

        [JsonProperty("points")] public double? Points;

        [JsonProperty("usdWin")] public double? UsdWin;

        [JsonProperty("winner")] public bool? Winner;
    }

    /// <summary>
    /// UserState and UserStateDTO declare the same three keys with the same types, so one JSON
    /// object deserializes identically into either.
    /// </summary>
    public class UserState
    {
        [JsonProperty("newLevelConfig")] public LevelConfigDTO NewLevelConfig;

        [JsonProperty("newNextLevelConfig")] public LevelConfigDTO NewNextLevelConfig;

        [JsonProperty("userInfo")] public UserDTO UserInfo;
    }

    public class UserStateDTO
    {
        [JsonProperty("newLevelConfig")] public LevelConfigDTO NewLevelConfig;

        [JsonProperty("newNextLevelConfig")] public LevelConfigDTO NewNextLevelConfig;

        [JsonProperty("userInfo")] public UserDTO UserInfo;
    }

    public class Volatility
    {
        [JsonProperty("id")] public int? Id;

        [JsonProperty("name")] public string Name;
    }

    public class WarProgressResponse
    {
        [JsonProperty("balance")] public double? Balance;

        [JsonProperty("timeToEnd")] public long? TimeToEnd;
    }

    public class WheelOfWinsProgressResponse
    {
        [JsonProperty("state")] public WheelOfWinsStateDTO State;
    }

    public class WinLineDTO
    {
        /// <summary>
        /// These lists use int?, so a single null entry inside the JSON array is kept as null
        /// instead of failing, and each whole list is null when its key is missing.
        /// </summary>
        [JsonProperty("lineDescription")] public List<int?> LineDescription;

        [JsonProperty("lineNumber")] public int? LineNumber;

        [JsonProperty("lineSymbols")] public List<int?> LineSymbols;

        [JsonProperty("multiplier")] public int? Multiplier;

        [JsonProperty("positions")] public List<int?> Positions;

        [JsonProperty("realCount")] public int? RealCount;

        [JsonProperty("symbol")] public int? Symbol;

        [JsonProperty("win")] public int? Win;
    }

    public class WinPositionDTO
    {
        [JsonProperty("positions")] public List<int?> Positions;

        [JsonProperty("symbol")] public int? Symbol;

        [JsonProperty("type")] public string Type;

        [JsonProperty("value")] public int? Value;

        [JsonProperty("winDouble")] public double? WinDouble;
    }

    public class WordsSpinInfoResponse
    {
        /// <summary>
        /// Each JSON element of "bags" deserializes into one WordsBagDTO, in the order the array
        /// lists them.
        /// </summary>
        [JsonProperty("bags")] public List<WordsBagDTO> Bags;

        [JsonProperty("rankOfNewBag")] public int? RankOfNewBag;
    }
}
