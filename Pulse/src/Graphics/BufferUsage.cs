/*
 * Marks whether a buffer is created for static or dynamic use.
 */
namespace Pulse.Graphics;

public enum BufferUsage
{
    Static,
    Dynamic
}
