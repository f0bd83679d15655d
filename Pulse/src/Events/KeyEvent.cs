/*
 * Keyboard event holding the typed character, the key code and the key's state.
 */
using Pulse.Input;

namespace Pulse.Events
{
    public class KeyEvent : Event
    {
        public readonly char KeySymbol;
        public readonly Keys KeyCode;
        public readonly KeyState State;

        public KeyEvent (char keySymbol, Keys code, KeyState st)
        {
            KeySymbol = keySymbol;
            KeyCode = code;
            State = st;
        }
    }
}
