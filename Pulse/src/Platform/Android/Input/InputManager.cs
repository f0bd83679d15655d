/*
 * Binds the Android keyboard to the shared input manager base.
 */
using Pulse.Input;

namespace Pulse.Platform.Android.Input
{
    internal sealed class InputManager : InputManagerBase<Keyboard>
    {
        public InputManager(Keyboard keyboard) : base(keyboard)
        {
        }
    }
}
