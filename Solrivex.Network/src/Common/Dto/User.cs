/*
 * Holds a player's account snapshot: identity and social ids, balances, level and experience, and
 * assorted flags and timestamps. It is nested as the user object in PlayMinigameResult.UpdatedUser
 * and in both UpdatedUser classes.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class User 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("userId")]
        public string UserId;

        [Newtonsoft.Json.JsonPropertyAttribute("number")]
        public long? Number;

        [Newtonsoft.Json.JsonPropertyAttribute("disabled")]
        public bool? Disabled;

        [Newtonsoft.Json.JsonPropertyAttribute("affiliateId")]
        public string AffiliateId;

        [Newtonsoft.Json.JsonPropertyAttribute("effectiveSocialId")]
        public string EffectiveSocialId;

        [Newtonsoft.Json.JsonPropertyAttribute("maxBalanceTs")]
        public long? MaxBalanceTs;

        [Newtonsoft.Json.JsonPropertyAttribute("gems")]
        public int? Gems;

        /// <summary>
        /// ContributionBalance and MaxBalance are tracked apart from Balance; nothing here keeps
        /// Balance at or below MaxBalance.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("contributionBalance")]
        public double? ContributionBalance;

        [Newtonsoft.Json.JsonPropertyAttribute("score")]
        public double? Score;

        [Newtonsoft.Json.JsonPropertyAttribute("lastAuthTime")]
        public long? LastAuthTime;

        [Newtonsoft.Json.JsonPropertyAttribute("forceNotSocial")]
        public bool? ForceNotSocial;

        [Newtonsoft.Json.JsonPropertyAttribute("activeSession")]
        public string ActiveSession;

        [Newtonsoft.Json.JsonPropertyAttribute("maxBalance")]
        public double? MaxBalance;

        [Newtonsoft.Json.JsonPropertyAttribute("lives")]
        public int? Lives;

        [Newtonsoft.Json.JsonPropertyAttribute("groups")]
        public long? Groups;

        [Newtonsoft.Json.JsonPropertyAttribute("hadRealAuth")]
        public bool? HadRealAuth;

        [Newtonsoft.Json.JsonPropertyAttribute("name")]
        public string Name;

        /// <summary>
        /// SocialId and EffectiveSocialId are separate keys; this class does not choose between
        /// them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("socialId")]
        public string SocialId;

        [Newtonsoft.Json.JsonPropertyAttribute("cheatUser")]
        public bool? CheatUser;

        /// <summary>
        /// Level, Experience and Balance are the only non-nullable fields: a missing key leaves 0,
        /// and a JSON null for any of them throws during deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("level")]
        public int Level;

        [Newtonsoft.Json.JsonPropertyAttribute("experience")]
        public double Experience;

        [Newtonsoft.Json.JsonPropertyAttribute("avatar")]
        public string Avatar;

        [Newtonsoft.Json.JsonPropertyAttribute("createdTime")]
        public long? CreatedTime;

        [Newtonsoft.Json.JsonPropertyAttribute("balance")]
        public double Balance;

        [Newtonsoft.Json.JsonPropertyAttribute("tierStartTs")]
        public long? TierStartTs;
    }
}
