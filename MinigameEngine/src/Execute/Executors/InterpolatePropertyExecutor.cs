/*
 * Animates a numeric property on every element matched by the resolved ElementId, from a start
 * value to an end value over a derived duration. The first matched element hosts the interpolation
 * run by the helper. Each tick writes the formatted current value to all matched elements, and a
 * continuation writes the final value once the animation task ends. ExecutionType WithoutDelay
 * lets the caller move on without waiting for the animation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Configuration;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    public class InterpolatePropertyExecutor : IterateExecutor
    {
        /// <summary>
        /// Recomputed on every IteratePlay call from _baseDuration. It is read when passed to the
        /// helper, so a later overwrite by another iteration does not change an animation that is
        /// already running.
        /// </summary>
        private int _duration;
        private int _baseDuration;
        private string _format;
        private string _endFormat;

        /// <summary>
        /// The string options become iterated parameters, while the duration and the two format
        /// fields stay fixed on the instance.
        /// </summary>
        public InterpolatePropertyExecutor(string elementId, string property, string startValue, string endValue,
            string executionType, int duration, string stepDuration, string format, string endFormat,
            string durationMultiplierValue)
            : base(new Dictionary<string, string>
                {
                    { ConfigConstants.ElementId, elementId },
                    { ConfigConstants.Property, property },
                    { ConfigConstants.PropertyStartValue, startValue },
                    { ConfigConstants.PropertyEndValue, endValue },
                    { ConfigConstants.ExecutionType , executionType},
                    { ConfigConstants.StepDuration , stepDuration},
                    { ConfigConstants.ValueFormat , format},
                    { ConfigConstants.EndValueFormat , endValue},
                    { ConfigConstants.PropertyDurationMultiplierValue, durationMultiplierValue},
                })
        {
            _endFormat = endFormat;
            _format = format;
            _baseDuration = duration;
        }

        public InterpolatePropertyExecutor(Dictionary<string, object> json)
            : this(
                json.GetValue<string>(ConfigConstants.ElementId, null),
                json.GetValue<string>(ConfigConstants.Property, null),
                json.GetValue<string>(ConfigConstants.PropertyStartValue, null),
                json.GetValue<string>(ConfigConstants.PropertyEndValue, null),
                json.GetValue<string>(ConfigConstants.ExecutionType, null),
                json.GetValue(ConfigConstants.Duration, 0),
                json.GetValue<string>(ConfigConstants.StepDuration, null),
                json.GetValue<string>(ConfigConstants.ValueFormat, null),
                json.GetValue<string>(ConfigConstants.EndValueFormat, null),
                json.GetValue<string>(ConfigConstants.PropertyDurationMultiplierValue, null)) { }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Interpolate Property Executor iterate play");
            var elements = helper.GetAllElements(paramsList[ConfigConstants.ElementId]);
            var hostElement = GetHostElement(elements);

            // Nothing animates when no element matches or when either bound fails to parse as a
            // number. The call then returns a completed task.
            if (hostElement != null && helper.TryParseDouble(paramsList[ConfigConstants.PropertyStartValue], out var startValue) && helper.TryParseDouble(paramsList[ConfigConstants.PropertyEndValue], out var endValue))
            {
                Task result;

                // StepDuration True scales the base duration by the end value: a base of 500 with
                // an end value of 3 gives 1500 ms, and any fractional product is truncated by the
                // int cast.
                if (paramsList.ContainsKey(ConfigConstants.StepDuration) && paramsList[ConfigConstants.StepDuration].Equals("True"))
                {
                    _duration = (int)(_baseDuration * endValue);
                }
                else if (paramsList.ContainsKey(ConfigConstants.StepDuration) && paramsList[ConfigConstants.StepDuration].Equals("MultiplierDuration") && helper.TryParseLong(paramsList[ConfigConstants.PropertyDurationMultiplierValue], out long multiplierValue))
                {
                    _duration = (int)(_baseDuration * multiplierValue);
                }
                else
                {
                    _duration = _baseDuration;
                }
                var property = paramsList[ConfigConstants.Property];
                // The callback receives each interpolated value. It uses FormatNumber unless a
                // custom format is set, and writes nothing once cancellation is requested.
                result = helper.PlayInterpolateAction(hostElement,
                    v =>
                    {
                        if (!token.IsCancellationRequested)
                        {
                            foreach (var e in elements)
                            {
                                var value = helper.FormatNumber(v, true);
                                if (!string.IsNullOrWhiteSpace(_format))
                                {
                                    value = helper.Format(v, _format);
                                }

                                e.SetValue(property, value);
                            }
                        }
                    }, _duration, startValue, endValue, LinearInterpolation,
                    token);

                // The continuation gets the token, so cancellation before the animation ends can
                // stop it from running. Otherwise it writes the end value, and a set end format
                // wins over the regular format.
                result.ContinueWith(taskObj =>
                {
                    if (!token.IsCancellationRequested)
                    {
                        foreach (var e in elements)
                        {
                            var value = helper.FormatNumber(endValue, true);
                            if (!string.IsNullOrWhiteSpace(_format))
                            {
                                value = helper.Format(endValue, _format);
                            }
                            if (!string.IsNullOrWhiteSpace(_endFormat))//additional format set to the end state
                            {
                                value = helper.Format(endValue, _endFormat);
                            }

                            e.SetValue(property, value);
                        }
                    }
                    MiniGameEngineTestLogger.AddTestLog("MGE: WithoutDelay interpolate action completed");
                }, token);

                // With WithoutDelay the caller gets a completed task while the animation and its
                // final write go on in the background. Otherwise the caller waits for the
                // animation task but not for the continuation's end-value write.
                if (paramsList.ContainsKey(ConfigConstants.ExecutionType) && paramsList[ConfigConstants.ExecutionType].Equals("WithoutDelay"))
                {
                    return Task.FromResult<object>(null);
                }
                return result;

            }
            return Task.FromResult((object)null);
        }

        /// <summary>
        /// Example: start 0, end 10 and amount 0.25 give 2.5. The amount comes from the helper's
        /// interpolation.
        /// </summary>
        static double LinearInterpolation(double value1, double value2, float amount)
            => value1 + (value2 - value1) * amount;

        /// <summary>
        /// Returns null when nothing matched, which makes IteratePlay skip the animation.
        /// </summary>
        private IResourceEntity GetHostElement(IEnumerable<IResourceEntity> elements) => elements.FirstOrDefault();
    }
}
