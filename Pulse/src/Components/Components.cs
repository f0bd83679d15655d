/*
 * Pairs a component array with a separate element count.
 */
namespace Pulse.Components;

public struct Components<T>
{
    public T[] Collection;

    public int Count;
}
