/*
 * Bit flags choosing which planes a clear touches; All sets all three bits.
 */
using System;

namespace Pulse.Graphics;

[Flags]
public enum ClearPlane
{
    Color = 1 << 0,
    Depth = 1 << 1,
    Stencil = 1 << 2,
    All = Color | Depth | Stencil
}
