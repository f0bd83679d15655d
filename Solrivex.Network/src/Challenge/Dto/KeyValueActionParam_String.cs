/*
 * A single string key and string value pair, used as the entries of TaskConfig's Params list.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    public class KeyValueActionParam_String 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("value")]
        public string Value;

        [Newtonsoft.Json.JsonPropertyAttribute("key")]
        public string Key;
    }
}
