/*
 * Holds an editable line of text with an optional length cap and keeps a second, formatted copy
 * made by passing the text through a composite format string. Every change to text or format
 * recomputes the formatted copy and raises change events. Number, Append and Delete all go through
 * the Text setter, so truncation and events apply to them in the same way.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Utils
{
    public class EditedLine
    {
        public int MaxLength;

        private string _format;
        public string Format
        {
            get { return _format; }
            set
            {
                // Null or unchanged formats are ignored; a new format reformats the current text
                // and raises only FormatedTextChanged.
                if (value != null && !string.Equals(_format, value))
                {
                    _format = value;
                    _formatedText = string.Format(_format, _text);
                    if (FormatedTextChanged != null)
                        FormatedTextChanged(_formatedText);
                }
            }
        }
        private string _text;
        private string _formatedText;
        public string FormatedText { get { return _formatedText; } }

        public event Action<string> FormatedTextChanged;
        public event Action<string> TextChanged;

        public EditedLine()
        {
            _format = "{0}";
            _text = "";
            _formatedText = "";
        }

        public string Text
        {
            get { return _text; }
            set
            {
                if (value != null)
                {
                    // A cap of zero or less means no limit; with MaxLength 3, "abcd" becomes
                    // "abc".
                    if (MaxLength > 0 && value.Length > MaxLength)
                    {
                        value = value.Substring(0, MaxLength);
                    }
                    if (!string.Equals(_text, value))
                    {
                        _text = value;
                        // TextChanged fires before the formatted copy is rebuilt, so its handlers
                        // still read the old FormatedText.
                        if (TextChanged != null)
                            TextChanged(_text);

                        _formatedText = string.Format(_format, _text);

                        if (FormatedTextChanged != null)
                            FormatedTextChanged(_formatedText);
                    }
                }
            }
        }

        private int _number;
        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                // The number is kept as given even if the Text setter truncates its digits.
                _number = value;
                Text = _number.ToString();
            }
        }

        public void Append(char symbol)
        {
            if (symbol == '\0')
                return;

            Text = _text + symbol;
        }

        public void Append(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;

            Text = _text + text;
        }

        public bool Delete()
        {
            bool result = _text.Length > 0;
            if (result)
                Text = _text.Remove(_text.Length - 1, 1);

            return result;
        }
    }
}
