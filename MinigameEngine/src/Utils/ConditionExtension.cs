/*
 * Evaluates a configured condition by resolving its property and value templates through the
 * message context into string lists and comparing them with the chosen operation. A null Value
 * counts as an empty list, and any operation not handled below gives false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Execute;

namespace MinigameEngine.Utils
{
    public static class ConditionExtension
    {
        public static bool Check(this ConditionConfiguration condition, IMessageContext messageContext)
        {
            var properties = messageContext.Resolve(condition.Property);
            var values = condition.Value != null ? messageContext.Resolve(condition.Value) : new List<string>();

            var result = false;
            switch (condition.Operation)
            {
                case ConditionOperation.Equality:
                    // A length mismatch returns false for both Equality and Inequality, so the two
                    // are not exact opposites.
                    if (properties.Count != values.Count)
                        return false;
                    // Order matters: ["a","b"] against ["b","a"] fails Equality and passes
                    // Inequality.
                    result = CheckEquality(properties, values);
                    break;
                case ConditionOperation.Inequality:
                    if (properties.Count != values.Count)
                        return false;
                    result = !CheckEquality(properties, values);
                    break;
                case ConditionOperation.Contains:
                    // True only when every value appears among the properties; an empty side on
                    // either list makes it false.
                    result = properties.Any()
                             && values.Any()
                             && values.All(v => properties.Contains(v));
                    break;
                case ConditionOperation.Belongs:
                    // The reverse of Contains: every property must appear among the values, e.g.
                    // ["a"] belongs to ["a","b"].
                    result = properties.Any()
                             && values.Any()
                             && properties.All(p => values.Contains(p));
                    break;
                case ConditionOperation.IsAny:
                    result = properties.Any();
                    break;
                case ConditionOperation.IsEmpty:
                    result = !properties.Any();
                    break;
                default:
                    break;
            }

            return result;
        }

        private static bool CheckEquality(List<string> properties, List<string> values)
        {
            return properties.SequenceEqual(values);
        }
    }
}
