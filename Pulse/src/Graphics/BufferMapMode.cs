/*
 * Lists buffer mapping access modes; values start at one, so zero is no member.
 */
namespace Pulse.Graphics;

public enum BufferMapMode
{
    Read = 1,
    Write = 2,
    ReadWrite = 3,
    WriteDiscard = 4,
    WriteNoOverwrite = 5
}
