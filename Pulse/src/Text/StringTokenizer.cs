using System;
using System.Text.RegularExpressions;

namespace Pulse.Text
{
    /// <summary>
    /// Performs tokenization of text.
    /// </summary>
    public class StringTokenizer
    {
        readonly Regex _regex;

        /// <summary>
        /// Creates a standard whitespace string tokenizer.
        /// </summary>
        public StringTokenizer ()
            : this ("(\\r\\n|\\s)")
        {
            
        }

        /// <summary>
        /// Creates a string tokenizer with the given regex pattern.
        /// </summary>
        /// <param name="pattern">Regex pattern.</param>
        public StringTokenizer (string pattern)
        {
            _regex = new Regex (pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Splits the given test into tokens.
        /// </summary>
        /// <param name="text">Text to be tokenized.</param>
        /// <returns>An array of tokens.</returns>
        public string[] Tokenize (string text)
        {
            // The pattern's group is capturing, so Regex.Split keeps each separator as its own
            // token: "a b" gives "a", " ", "b". "\r\n" stays one token because the alternation
            // tries it before \s. Adjacent separators produce empty tokens between them.
            return _regex.Split (text);
        }
    }
}
