/*
 * Key codes covering device buttons, editing keys, digits and a few symbols. Unknown is the zero
 * value, so a default Keys reads as Unknown.
 */
namespace Pulse.Input;

public enum Keys
{
    Unknown,
    Back,
    Home,
    End,
    Menu,
    Search,
    Call,
    Endcall,
    VolumeUp,
    VolumeDown,
    BackSpace,
    Delete,
    Enter,
    Space,
    Number0,
    Number1,
    Number2,
    Number3,
    Number4,
    Number5,
    Number6,
    Number7,
    Number8,
    Number9,
    Tilda,
    Minus,
    Plus,
    Left,
    Right
}
