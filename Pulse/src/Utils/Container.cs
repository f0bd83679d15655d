/*
 * Wraps one value in a mutable field, shareable by reference.
 */
namespace Pulse.Utils
{
    public class Container<T>
    {
        public T Data;
    }
}
