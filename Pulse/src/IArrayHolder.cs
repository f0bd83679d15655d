/*
 * Exposes an underlying array; the out parameter lets a derived-type holder serve as a base-type
 * holder.
 */
namespace Pulse;

public interface IArrayHolder<out T>
{
    T[] Array { get; }
}
