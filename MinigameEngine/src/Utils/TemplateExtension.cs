/*
 * Expands a template configuration into a flat string list by applying each loop index to every
 * item of a bracketed, comma-separated format.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Configuration.Elements;

namespace MinigameEngine.Utils
{
    public static class TemplateExtension
    {
        #region Private Variables
        private const char StartListChar = '[';
        private const char EndListChar = ']';
        private const char ItemsSeparator = ',';
        #endregion

        #region Public Methods
        public static List<string> Resolve(this  TemplateConfiguration templateConfiguration)
        {
            var result = new List<string>();

            for (var i = 0; i < templateConfiguration.Count; i++)
            {
                // The format is split into items, each trimmed and formatted with i; "[a{0},
                // b{0}]" with Count 2 gives a0, b0, a1, b1, and a Count of zero gives an empty
                // list.
                result.AddRange(templateConfiguration.Format
                    .Split(new[] { StartListChar, EndListChar, ItemsSeparator }, System.StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => string.Format(s.Trim(), i)).ToList());
            }

            return result;
        }
        #endregion
    }
}
