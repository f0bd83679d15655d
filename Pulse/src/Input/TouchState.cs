/*
 * Touch phases and swipe directions. A default TouchState is Unknown, but a default SwipeDirection
 * is Left.
 */
namespace Pulse.Input;

public enum TouchState
{
    Unknown,
    Begin,
    Move,
    End
}

public enum SwipeDirection
{
    Left,
    Right,
    Up,
    Down,
    Unknown
}
