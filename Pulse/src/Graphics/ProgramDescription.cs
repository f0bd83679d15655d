/*
 * Describes a program to create: a define bit mask and a Type.
 */
using System;

namespace Pulse.Graphics;

public struct ProgramDescription : IGraphicsResourceDescription
{
    public ulong Defines;

    public Type Type;
}
