/*
 * Expands template strings that hold {param} placeholders and [a,b] lists into a list of concrete
 * strings. Resolve scans right to left for the last closing bracket, finds its opening partner,
 * resolves the inner text recursively and splices each alternative into the strings built so far.
 * Parameters come from the message's properties or, when given a round prefix, from properties
 * stored in the bonus context. Several alternatives from different brackets are paired by
 * position, not crossed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute
{
    public class MessageContext : IMessageContext
    {
        private const char StartParamSymbol = '{';
        private const char EndParamSymbol = '}';
        private const char StartListChar = '[';
        private const char EndListChar = ']';
        private const char ItemsSeparator = ',';
        private readonly BonusContext _bonusContext;

        public MessageContext(RoundMessage message, BonusContext bonusContext)
        {
            Message = message;
            _bonusContext = bonusContext;
        }

        /// <summary>
        /// Leaves Message and the bonus context unset; strings with only lists can still be
        /// resolved, but a {param} needs Message.
        /// </summary>
        public MessageContext()
        {

        }

        public RoundMessage Message { get; }

        /// <summary>
        /// Trace for "a[x,y]": the ']' at 5 pairs with the '[' at 1, the list gives x and y, and
        /// the merge yields "ax" and "ay". The next search starts at index 1 and finds no closing
        /// bracket, so the loop ends.
        /// </summary>
        public List<string> Resolve(string str)
        {
            var result = new List<string>
            {
                str
            };
            int closingParam;
            int closingList;
            var currentIndex = str.Length - 1;
            do
            {
                closingList = str.LastIndexOf(EndListChar, currentIndex);
                closingParam = str.LastIndexOf(EndParamSymbol, currentIndex);
                // Whichever closing bracket lies further right is handled first. Working right to
                // left keeps the original indexes of the brackets to the left valid, since each
                // splice only changes text at or after its own opening index.
                if (closingList != -1 && (closingParam == -1 || closingList > closingParam))
                {
                    var openingList = OpeningIndex(str, StartListChar, EndListChar, closingList);
                    currentIndex = openingList;
                    var listResults = ResolveList(str.Substring(openingList + 1, closingList - openingList - 1));
                    result = Merge(result, listResults, openingList, closingList);
                }
                else if (closingParam != -1 && (closingList == -1 || closingParam > closingList))
                {
                    var openingParam = OpeningIndex(str, StartParamSymbol, EndParamSymbol, closingParam);
                    currentIndex = openingParam;
                    var paramResults = ResolveParam(str.Substring(openingParam + 1, closingParam - openingParam - 1));
                    result = Merge(result, paramResults, openingParam, closingParam);
                }
            }
            while ((closingList != -1 || closingParam != -1) && result.Count > 0);
            return result;
        }

        private int ClosingIndex(string str, char openingSymbol, char closingSymbol, int startIndex)
        {
            int delta = 0;
            for (var i = startIndex; i < str.Length; i++)
            {
                char c = str[i];
                if (c == openingSymbol)
                {
                    if (++delta == 0)
                        return i;
                }
                else if (c == closingSymbol)
                {
                    if (--delta == 0)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Walks left from a closing bracket; closing symbols lower the balance and opening symbols
        /// raise it, and the index where the balance returns to zero is the partner. For "[a[b]]"
        /// from index 5 this returns 0.
        /// </summary>
        private int OpeningIndex(string str, char openingSymbol, char closingSymbol, int startIndex)
        {
            int delta = 0;
            for (var i = startIndex; i >= 0; i--)
            {
                char c = str[i];
                if (c == openingSymbol)
                {
                    if (++delta == 0)
                        return i;
                }
                else if (c == closingSymbol)
                {
                    if (--delta == 0)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A single accumulated string yields one copy per alternative, and a single alternative
        /// replaces the bracket in every string. Otherwise Zip pairs the lists by position, cut to
        /// the shorter one: "{a}{b}" with a giving 1,2 and b giving 3,4 resolves to "13" and "24".
        /// </summary>
        private List<string> Merge(List<string> first, List<string> second, int openingIndex, int closingIndex)
        {
            if (first.Count == 1)
                return second.Select(s => ReplaceAt(first[0], openingIndex, closingIndex - openingIndex + 1, s)).ToList();
            else if (second.Count == 1)
                return first.Select(s => ReplaceAt(s, openingIndex, closingIndex - openingIndex + 1, second[0])).ToList();
            else
                return first.Zip(second, (r, el) => ReplaceAt(r, openingIndex, closingIndex - openingIndex + 1, el)).ToList();
        }

        /// <summary>
        /// Empty items are dropped before resolving; each item is resolved recursively, so nested
        /// brackets may expand into several strings, and every result is trimmed.
        /// </summary>
        private List<string> ResolveList(string str)
        {
            var splitted = SplitTopLevel(str).Where(s => s.Length > 0);
            return splitted.SelectMany(Resolve).Select(s => s.Trim()).ToList();
        }

        /// <summary>
        /// Commas inside {} or [] do not split; "1,{a,b},c" gives "1", "{a,b}" and "c". The result
        /// always has at least one item, so an empty string gives one empty item.
        /// </summary>
        private static string[] SplitTopLevel(string str)
        {
            var items = new List<string>();
            int depth = 0;
            int start = 0;
            for (var i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c == StartParamSymbol || c == StartListChar)
                    depth++;
                else if (c == EndParamSymbol || c == EndListChar)
                    depth--;
                else if (c == ItemsSeparator && depth == 0)
                {
                    items.Add(str.Substring(start, i - start));
                    start = i + 1;
                }
            }
            items.Add(str.Substring(start));
            return items.ToArray();
        }

        /// <summary>
        /// Accepts {key}, {round,key} or {round,sequence,key}. Round and sequence must be integers,
        /// or int.Parse throws. Three parts read the stored set at that position; two parts read
        /// the last set stored for that round. If nothing is stored, the message's own properties
        /// are used.
        /// </summary>
        private List<string> ResolveParam(string propName)
        {
            var result = new List<string>();

            var properties = Message.Properties;

            var parts = SplitTopLevel(propName);

            if (parts.Length == 3)
            {
                var roundIndex = int.Parse(parts[0].Trim());
                var sequenceNumber = int.Parse(parts[1].Trim());
                var dictionary = _bonusContext.GetProperties(roundIndex, sequenceNumber);
                if(dictionary != null)
                properties = dictionary;
            }
            else if (parts.Length == 2)
            {
                var roundIndex = int.Parse(parts[0].Trim());
                var lastResult = _bonusContext.GetProperties(roundIndex);
                if (lastResult != null)
                    properties = lastResult.Last();
            }
            else if (parts.Length > 3)
            {
                throw new System.FormatException("Correct format {roundIndex,sequenceNumber,property}");
            }

            // The key is resolved too, so a key may itself contain brackets and name several
            // properties.
            var keys = Resolve(parts.Last().Trim());

            foreach (var key in keys)
            {
                var property = properties.GetValue<object>(key);
                // Strings are tested before IEnumerable, because a string is also enumerable and
                // would otherwise be split into single characters. String values are resolved
                // again, so a value can itself be a template.
                if (property is string)
                {
                    result.AddRange(Resolve(property.ToString()));
                }
                else if (property is IEnumerable<string>)
                {
                    result.AddRange((property as IEnumerable<string>).SelectMany(Resolve)); 
                }
                else if (property is IEnumerable)
                {
                    result.AddRange((property as IEnumerable).Cast<object>().Select(o => o.ToString()));
                }
                else
                {
                    // A null value contributes nothing, which can empty the result and stop
                    // Resolve.
                    if (property != null)
                        result.Add(property.ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// length is cut at the end of the string, so ReplaceAt("ab{x}", 2, 9, "7") gives "ab7".
        /// </summary>
        public static string ReplaceAt(string str, int index, int length, string replace)
        {
            return str.Remove(index, System.Math.Min(length, str.Length - index)).Insert(index, replace);
        }
    }
}
