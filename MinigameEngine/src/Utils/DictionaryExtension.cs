/*
 * Small helpers for reading typed values from string-keyed object dictionaries and for merging or
 * updating generic dictionaries. A missing key yields the caller's default (or null for GetDict)
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MinigameEngine.Utils
{
    public static class DictionaryExtension
    {
        public static T GetValue<T>(this Dictionary<string, object> json, string key, T defaulValue = default(T))
        {
            if (json.ContainsKey(key))
            {
                // Enums are parsed from the stored value's string form, so a stored name such as
                // "Equality" or its numeric text both work.
                if (typeof(T).GetTypeInfo().IsEnum)
                    return (T)Enum.Parse(typeof(T), json[key].ToString());
                // The stored object is cast directly, so its runtime type must already be T; for
                // example a boxed long cannot be read as int.
                return (T) json[key];
            }
            return defaulValue;
        }

        public static T GetFirstOrDefault<T>(this Dictionary<string, object> json, string key, T defaulValue = default(T))
        {
            if (json.ContainsKey(key))
            {
                if (json[key] is IEnumerable<T> values)
                {
                    // An empty sequence gives default(T) here, not the caller's defaulValue; a
                    // value that is not a sequence of T falls through to defaulValue.
                    return values.FirstOrDefault();
                }
            }
            return defaulValue;
        }

        public static Dictionary<string, object> GetDict(this Dictionary<string, object> json, string key)
        {
            if (json.ContainsKey(key))
            {
                // Gives null both when the key is absent and when its value is not a dictionary.
                return json[key] as Dictionary<string, object>;
            }
            return null;
        }
        
        /// <summary>
        /// Merges into source in place and returns the same instance for chaining; keys already
        /// present keep their existing values, so the first value wins.
        /// </summary>
        public static Dictionary<T, S> AddRange<T, S>(this Dictionary<T, S> source, Dictionary<T, S> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("Collection is null");
            }

            foreach (var item in collection)
            {
                if (!source.ContainsKey(item.Key))
                {
                    source.Add(item.Key, item.Value);
                }
            }
            return source;
        }

        /// <summary>
        /// Inserts the key or overwrites its value.
        /// </summary>
        public static void SetValue<T, TS>(this Dictionary<T, TS> dict, T key, TS value)
        {
            if (dict.ContainsKey(key))
            {
                dict[key] = value;
            }
            else
            {
                dict.Add(key, value);
            }
        }
    }
}
