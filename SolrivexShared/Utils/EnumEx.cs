using System;
using System.Reflection;

namespace Solrivex.Shared.Utils
{
    /// <summary>
    /// Reads the Description and Label attributes of enum values. Lookups are by exact text.
    /// </summary>
    public static class EnumEx
    {
        /// <summary>
        /// The value's [Description] text, or its name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = GetField(value);
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>(false);
            return attribute != null ? attribute.Description : value.ToString();
        }

        /// <summary>
        /// The value of T whose description (or name, when it has none) is the given text; the
        /// default value of T when none matches.
        /// </summary>
        public static T GetValueFromDescription<T>(this string description) where T : struct
        {
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = field.GetCustomAttribute<DescriptionAttribute>(false);
                var text = attribute != null ? attribute.Description : field.Name;
                if (string.Equals(text, description, StringComparison.Ordinal))
                {
                    return (T)field.GetValue(null);
                }
            }
            return default(T);
        }

        /// <summary>
        /// The value's [Label] texts; empty when it has none.
        /// </summary>
        public static string[] GetLabels(this Enum value)
        {
            var attribute = GetField(value)?.GetCustomAttribute<LabelAttribute>(false);
            return attribute?.Labels ?? new string[0];
        }

        private static FieldInfo GetField(Enum value)
        {
            return value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
        }
    }
}
