/*
 * Per-channel color write bits; None writes nothing and All writes every channel.
 */
using System;

namespace Pulse.Graphics.States;

[Flags]
public enum ColorWriteMask
{
    None = 0,
    R = 1 << 0,
    G = 1 << 1,
    B = 1 << 2,
    A = 1 << 3,
    All = R | G | B | A
}
