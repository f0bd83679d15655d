/*
 * Actions applied to a stencil value when a stencil test resolves.
 */
namespace Pulse.Graphics.States;

public enum StencilOperation
{
    Keep,
    Zero,
    Replace,
    Increment,
    Decrement,
    Invert
}
