/*
 * Pairs a component's bit position with its name; only code in this assembly creates one, as
 * Engine.GetComponentIndex does.
 */
namespace Pulse.Entities
{
    public struct Index
    {
        public readonly int ComponentIndex;
        public readonly string ComponentName;

        internal Index(int index, string name)
        {
            ComponentIndex = index;
            ComponentName = name;
        }
    }
}
