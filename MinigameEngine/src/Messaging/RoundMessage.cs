/*
 * Round message of a given type that carries a mutable property dictionary. Both constructors log
 * the type and replace a null dictionary with an empty one, so Properties is never null after
 * construction. Reads return null for a missing key, and writes either add the key or overwrite
 * it.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;

namespace MinigameEngine.Messaging
{
    public class RoundMessage : BonusMessage
    {
        public RoundMessage(RoundMessageType type) : this(type, new Dictionary<string, object>())
        {

        }

        public RoundMessage(RoundMessageType type, Dictionary<string, object> properties)
        {
	        MiniGameEngineTestLogger.AddTestLog($"MGE: Round Message constructor, message type {type}");

			Type = type;
            Properties = properties ?? new Dictionary<string, object>();
        }

        public RoundMessageType Type { get; set; }

        public Dictionary<string, object> Properties { get; private set; }

        /// <summary>
        /// A missing key gives null rather than throwing.
        /// </summary>
        public object GetPropertyValue(string key)
        {
            return (Properties.ContainsKey(key) ? Properties[key] : default(object));
        }

        /// <summary>
        /// Adds the key or overwrites its value, and logs which of the two happened.
        /// </summary>
        public void SetValue(string key, object value)
        {
            if (Properties.ContainsKey(key))
            {
	            MiniGameEngineTestLogger.AddTestLog($"MGE: Round Message {Type} set property {key} = {value}");
                Properties[key] = value;
            }
            else
            {
	            MiniGameEngineTestLogger.AddTestLog($"MGE: Round Message {Type} add property {key} = {value}");
                Properties.Add(key, value);
            }
        }
    }
}
