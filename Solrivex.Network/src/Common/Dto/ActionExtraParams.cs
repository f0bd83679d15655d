/*
 * Describes an action with its type, label, qualifier and parameter list; parameters come as
 * MapEntryStringValue entries and are null when the key is absent.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ActionExtraParams 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("actionType")]
        public string ActionType;

        [Newtonsoft.Json.JsonPropertyAttribute("actionLabel")]
        public string ActionLabel;

        [Newtonsoft.Json.JsonPropertyAttribute("actionParams")]
        public List<MapEntryStringValue> ActionParams;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public int? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("qualifier")]
        public string Qualifier;
    }
}
