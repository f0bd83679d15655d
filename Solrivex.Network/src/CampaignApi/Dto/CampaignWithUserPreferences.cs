/*
 * Carries only the Disabled flag and DisabledMode string, the same two keys Campaign uses, both
 * null when absent.
 */
namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class CampaignWithUserPreferences 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("disabled")]
        public bool? Disabled;

        [Newtonsoft.Json.JsonPropertyAttribute("disabledMode")]
        public string DisabledMode;
    }
}
