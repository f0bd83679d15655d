/*
 * Element id, property and value go to the base as parameters, so each can resolve to a list and
 * the base calls IteratePlay once per index. The format stays outside those parameters and is the
 * same for every iteration. Each call writes the value to all matched elements and completes at
 * once.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Configuration;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    /// <summary>
    /// Sets one property to a fixed value on every matched element.
    /// </summary>
    public class PropertyExecutor : IterateExecutor
    {
        /// <summary>
        /// Kept as a field, so it is not resolved through the message context.
        /// </summary>
        private string _format;
        public PropertyExecutor(string elementId, string property, string value, string format)
            : base(new Dictionary<string, string>
            {
                { ConfigConstants.ElementId, elementId },
                { ConfigConstants.Property, property },
                { ConfigConstants.PropertyValue, value }
            })
        {
            _format = format;
        }

        /// <summary>
        /// Absent keys become null. The base drops null parameters, so a missing value or property
        /// key throws when read below.
        /// </summary>
        public PropertyExecutor(Dictionary<string, object> json)
            : this(
                json.GetValue<string>(ConfigConstants.ElementId, null),
                json.GetValue<string>(ConfigConstants.Property, null),
                json.GetValue<string>(ConfigConstants.PropertyValue, null),
                json.GetValue<string>(ConfigConstants.ValueFormat, null)) { }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Property Executor iterate play");
            // When no element matches, nothing is written and the step still completes.
            var elements = helper.GetAllElements(paramsList[ConfigConstants.ElementId]);
            foreach (var e in elements)
            {
                var value = paramsList[ConfigConstants.PropertyValue];
                // The format is applied only when the value parses as a number. Text values are
                // written unchanged.
                if (!string.IsNullOrWhiteSpace(_format) && helper.TryParseDouble(value, out var doubleValue))
                {
                    value = helper.Format(doubleValue, _format);
                }

                e.SetValue(paramsList[ConfigConstants.Property], value);
            }

            // All work is done synchronously, so an already completed task is returned.
            return Task.FromResult((object)null);
        }
    }
}
