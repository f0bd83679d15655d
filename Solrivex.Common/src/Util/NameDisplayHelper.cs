/*
 * Formats names for display. It cuts them to a length, splits them at the first space, abbreviates
 * the last word, and shortens a text node's content until it fits its box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;

namespace Solrivex.Common.Util
{
    public static class NameDisplayHelper
    {
        /// <summary>
        /// Null gives "-". A longer name keeps its first maxLength characters plus "...", so the
        /// result can be maxLength + 3 long.
        /// </summary>
        public static string FormatNameForDisplay(string name, int maxLength = 15)
        {
            if (name == null)
                return "-";
            return (name.Length <= maxLength) ? name : name.Substring(0, maxLength) + "...";
        }

        /// <summary>
        /// Splits at the first space and trims extra leading spaces from the rest, so "Red  Fox
        /// Den" gives "Red" and "Fox Den". With no space, the second part is empty.
        /// </summary>
        public static void SplitNameInTwo(string name, out string name1, out string name2)
        {
            name = name ?? "-";
            int ind = name.IndexOf(' ');
            if (ind == -1)
            {
                name1 = name;
                name2 = "";
                return;
            }

            name1 = name.Substring(0, ind);
            name2 = ind < name.Length - 1
                        ? name.Substring(ind + 1).TrimStart(' ')
                        : string.Empty;
        }

        public static string GetAbbreviatedName(string fullName)
        {
            var split = fullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (split.Count() < 2) 
                return fullName;
            // Keeps the first word and the initial of the last word, so "Red Fox Den" becomes "Red
            // D.".
            return $"{split[0]} {split[split.Count() - 1][0]}.";
        }

        public static List<string> SplitNameInTwo(string name)
        {
            string name1 = string.Empty, name2 = string.Empty;
            SplitNameInTwo(name, out name1, out name2);
            return new List<string> { name1, name2 };
        }

        public static void SetNameText(this TextRendererNode textNode, string name)
        {
            name = name ?? "-";

            textNode.Text = name;
            // Tries the whole name with "..." first, then drops one character per step. It checks
            // the rendered width against the line size before each shrink.
            for (int i = name.Length; i > 0; i--)
            {
                if (textNode.TextLineRenderer.TextBounds.Width <= textNode.TextLineRenderer.Size.Width)
                    break;
                textNode.Text = name.Substring(0, i) + "...";
            }
        }
    }
}
