/*
 * One daily reward entry with a type, a coin amount and an rvMultiplier value, each nullable.
 */
namespace Solrivex.Network.Api.Common.Dto
{
    public class DailyUserRewardInfo 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("rvMultiplier")]
        public double? RvMultiplier;

        [Newtonsoft.Json.JsonPropertyAttribute("coins")]
        public double? Coins;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;
    }
}
