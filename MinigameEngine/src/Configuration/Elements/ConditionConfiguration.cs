/*
 * Reads one condition object, keeping Property and Value as raw strings and Operation as a
 * ConditionOperation, with Equality passed as the default.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration.Elements
{
    public class ConditionConfiguration
    {
        public ConditionConfiguration(Dictionary<string, object> json)
        {
            Property = json.GetValue<string>(ConfigConstants.ConditionProperty);
            Value = json.GetValue<string>(ConfigConstants.ConditionValue);
            Operation = json.GetValue(ConfigConstants.ConditionOperation, ConditionOperation.Equality);
        }

        public string Property { get; private set; }
        /// <summary>
        /// Unlike the other two properties, Operation has a public setter, so it can be changed
        /// after parsing.
        /// </summary>
        public ConditionOperation Operation { get; set; }
        public string Value { get; private set; }
    }
}
