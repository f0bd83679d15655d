/*
 * Immutable value that pairs a symbol replacement (from one id to another) with the icon value and
 * state to show.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils
{
    public struct ReplaceSymbol
    {
        public int ReplaceFrom { get; }
        public int ReplaceTo { get; }
        public string IconValue { get; }
        public string IconState { get; }
        
        public ReplaceSymbol(int replaceFrom, int replaceTo, string iconValue, string state)
        {
            ReplaceFrom = replaceFrom;
            ReplaceTo = replaceTo;
            // A blank state drops the value, e.g. ("5", "") gives IconValue null and IconState
            // "default".
            IconValue = string.IsNullOrWhiteSpace(state) ? null : iconValue;
            // "Bet" also maps to "default", but unlike a blank state it keeps IconValue.
            IconState = string.IsNullOrWhiteSpace(state) || state == "Bet" ? "default" : state;
        }
    }
}
