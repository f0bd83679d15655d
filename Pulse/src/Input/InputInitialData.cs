/*
 * Wraps the keyboard start data passed when showing soft input.
 */
namespace Pulse.Input;

public struct InputInitialData
{
    public KeyboardInitialData Keyboard;
}
