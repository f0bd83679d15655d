/*
 * Writes a formatted coin value into every BitmapTextNode under parent that has the given id.
 */
using System.Collections.Generic;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    public static class Game200HelperComponent
    {
        public static void SetValue(Node parent, string textFieldName, double value)
        {
            // Values up to 0.1, including 0, clear the text instead of showing a number.
            var text = value > 0.1 ? NumberFormatter.FormatLongCoins1K(value) : "";
            
            List<BitmapTextNode> fields = parent.FindAllById<BitmapTextNode>(textFieldName);
            foreach (var textField in fields)
            {
                textField.Text = text;
            }
        }
    }
}
