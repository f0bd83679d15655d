/*
 * Key states, with Unknown as the default zero value.
 */
namespace Pulse.Input;

public enum KeyState
{
    Unknown,
    Down,
    Up
}
