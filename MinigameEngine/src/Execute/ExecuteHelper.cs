/*
 * Gives executors shared services: it finds elements and listeners across an ordered list of
 * resource entities, runs an interpolation driven by an entity's frame pulse as an awaitable task,
 * and parses or formats numbers that use suffix letters such as K, M and B. Lookups return the
 * first entity's match, so the order of the list decides which entity wins. All parsing and
 * formatting use a fixed en-US culture, so the result does not depend on the device locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Resources;
using MinigameEngine.Utils;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace MinigameEngine.Execute
{
    public class ExecuteHelper
    {
        private static readonly ILogger Logger = LogManagerFactory.DefaultLogManager.GetLogger<ExecuteHelper>(null);
        /// <summary>
        /// en-US makes "," the thousands separator and "." the decimal point for both
        /// TryParseDouble and FormatNumber.
        /// </summary>
        private static readonly CultureInfo UsCultureInfo = new CultureInfo("en-US");
        private readonly List<IResourceEntity> _enitities;

        public ExecuteHelper(IResourceEntity entity)
        {
            _enitities = new List<IResourceEntity> { entity };
        }

        public ExecuteHelper(List<IResourceEntity> enitities)
        {
            _enitities = enitities;
        }

        /// <summary>
        /// Each entity is searched in list order by dot-separated unique id; if that finds nothing,
        /// the entity itself counts when its own Id equals elementId. Returns the first hit, or
        /// null when no entity matches.
        /// </summary>
        public IResourceEntity GetElement(string elementId)
        {
            foreach (var entity in _enitities)
            {
                var element = entity.FindByUniqueId(elementId, '.');
                // backward compatibility
                if (element == null)
                {
                    if (elementId.Equals(entity.Id))
                    {
                        element = entity;
                    }
                }

                if (element != null)
                {
                    return element;
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike GetElement, this does not stop at the first entity but gathers the matches from
        /// every entity, in list order.
        /// </summary>
        public List<IResourceEntity> GetAllElements(string elementId)
        {
            var elements = new List<IResourceEntity>();
            foreach(var resourceEntity in _enitities)
            {
                elements.AddRange(resourceEntity.FindAllByUniqueId(elementId, '.'));
            }
            return elements;
        }

        public IResourceEntity GetListener(string id)
        {
            foreach (var resourceEntity in _enitities)
            {
                var listener = resourceEntity.GetListener(id);
                if (listener != null)
                {
                    return listener;
                }
            }

            return null;
        }

        /// <summary>
        /// Turns the interval action into a task that completes on Done, after a final
        /// func(endValue) call so the host always ends exactly on the target value. Cancelling the
        /// token ends the action and cancels the task. TrySet calls are used because both Done and
        /// the cancel callback may fire.
        /// </summary>
        public async Task PlayInterpolateAction<T>(IResourceEntity host, Action<T> func, int duration, T startValue, T endValue, Func<T, T, float, T> interpolationFunc, CancellationToken token) where T : IEquatable<T>
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Executor Helper play interpolate action; start value = {startValue}, end value = {endValue}, duration = {duration}");

            var taskCompletion = new TaskCompletionSource<object>();

            var interpolateAction = new InterpolateIntervalAction<T>
            {
                Duration = duration,
                StartValue = startValue,
                EndValue = endValue,
                InterpolateFunction = interpolationFunc
            };
            var activator = new ActionActivator(host.FramePulse, interpolateAction);

            interpolateAction.ValueChange += func;
            interpolateAction.Done += delegate
            {
                activator.End();
                func(endValue);
                taskCompletion.TrySetResult(null);
            };
            activator.Start();

            // The registration is disposed once the await finishes, so a later cancellation no
            // longer touches a finished action.
            using (token.Register(delegate { interpolateAction.End(); taskCompletion.TrySetCanceled(); }))
            {
                await taskCompletion.Task;
            }
        }

        /// <summary>
        /// Commas are removed and suffix letters become zeros before parsing; for example "12K"
        /// becomes "12000" and "1,200M" becomes "1200000000".
        /// </summary>
        public bool TryParseLong(string str, out long value)
        {
            var parse = long.TryParse(str.Replace(",", "").Replace("K", "000").Replace("M", "000000").Replace("B", "000000000"), out value);
            return parse;
        }

        /// <summary>
        /// Same expansion with more suffix letters; for example "3M" becomes "3000000". Commas
        /// survive only when the string contains e or E (see RemoveCommaIfRequired). The text is
        /// then parsed as a float with thousands separators in en-US.
        /// </summary>
        public bool TryParseDouble(string str, out double value)
        {
            return double.TryParse(RemoveCommaIfRequired(str).Replace("K", "000").Replace("M", "000000").Replace("B", "000000000").Replace("t", "000000000000")
            .Replace("q", "000000000000000").Replace("Q", "000000000000000000").Replace("s", "000000000000000000000").Replace("S", "000000000000000000000000").Replace("o", "000000000000000000000000000"), NumberStyles.Float | NumberStyles.AllowThousands, UsCultureInfo, out value);
        }

        /// <summary>
        /// The first character of format selects the style and the remaining characters, if they
        /// parse as an integer, give the length; for example "K6" calls FormatWinLong(value, 6). K,
        /// Z and T default to length 9, and any other letter falls back to FormatNumber.
        /// </summary>
        public string Format(double value, string format)
        {
	        // Null or whitespace formats are logged and still produce plain grouped output instead
	        // of throwing.
	        if (string.IsNullOrWhiteSpace(format))
	        {
				Logger.Warn("Format must contain at least two symbols " + format);
				return FormatNumber(value);
	        }
			
			var type = format[0];
            int? length = null;
            int number;
            if (format.Length >= 2 && int.TryParse(format.Substring(1), out number))
            {
	            length = number;
            }

            switch (type)
			{
			    case 'K':
			        if (!length.HasValue)
			        {
			            length = 9;
			        }
					return FormatWinLong(value, length.Value);
			    case 'Z':
                    if (!length.HasValue)
                    {
                        length = 9;
                    }
					return NewBonusNumberFormatter.FormatValueShortDown(value, length.Value, false, true);
			    case 'T':
                    if (!length.HasValue)
                    {
                        length = 9;
                    }
					return NewBonusNumberFormatter.FormatValueShortDown(value, length.Value, false, false);
			}

			return FormatNumber(value);
		}

		/// <summary>
		/// Numbers with no more digits than targetLength print in full. Longer ones are shortened
		/// with a suffix. Trace for 123456789 and length 6: count 9, decimalLength 5,
		/// countMinusDecimal 4, exponent rounded up to 6, decimal power 2, mainValue 12345,
		/// mainPart 123.45, giving "123.45M".
		/// </summary>
		public string FormatWinLong(double val, int targetLength)
		{
		    if (targetLength < 4)
		    {
                throw new ArgumentOutOfRangeException(nameof(targetLength), "Must be greater or equal than 4");
            }
            // Digit count of the integer part comes from log10; for example 123456789 gives 8.09,
            // which becomes 9.
            var count = (int)Math.Log10(Math.Abs(val)) + 1;
            var commaLength = 1;
            var leadingSpacesLength = 0;

            if (count > targetLength)
            {
                var decimalLength = targetLength - (leadingSpacesLength + commaLength);
                // The cap of 24 keeps the exponent, and so the suffix, at most 'S'.
                var countMinusDecimal = Math.Min(count - decimalLength, 24);
                // The exponent is rounded up to the next multiple of three so that the suffix
                // matches a thousands group.
                var powerOfExponent = (countMinusDecimal / 3) * 3;
                if (countMinusDecimal % 3 != 0)
                {
                    powerOfExponent += 3;
                }
                var powerOfDecimalPart = powerOfExponent - countMinusDecimal;
                var divider = Math.Pow(10, countMinusDecimal);
                var mainValue = (int)Math.Truncate(val / divider);
                var mainPart = mainValue / Math.Pow(10, powerOfDecimalPart);
                var extension = powerOfExponent == 3 ? 'K' : powerOfExponent == 6 ? 'M' : powerOfExponent == 9 ? 'B' : powerOfExponent == 12 ? 't' : powerOfExponent == 15 ? 'q' : powerOfExponent == 18 ? 'Q' : powerOfExponent == 21 ? 's' : powerOfExponent == 24 ? 'S' : powerOfExponent == 27 ? 'o' : 'o';
				return FormatNumber(mainPart) + extension;
            }

            return FormatNumber(val);
        }


        /// <summary>
        /// Strings in exponent notation are returned as they are; all other strings lose every
        /// comma.
        /// </summary>
        public string RemoveCommaIfRequired(string str)
        {
            if (str.Contains("e") || str.Contains("E")) return str;
            
            return str.Replace(",", "");
        }

        /// <summary>
        /// "#,0.##" groups thousands and keeps up to two decimals, so 1234.567 becomes "1,234.57";
        /// with onlyDigits the value is rounded to an integer.
        /// </summary>
        public string FormatNumber(double value, bool onlyDigits = false)
		{
			var format = "#,0.##";
			if (onlyDigits)
			{
				format = "#,0";
			}
			return value.ToString(format, UsCultureInfo);
		}
    }
}
