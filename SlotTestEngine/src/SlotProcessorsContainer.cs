/*
 * Adds nothing to Pulse's ServiceContainer; it inherits all of its behaviour.
 */
using Pulse;


namespace SlotTestEngine
{
    internal class SlotProcessorsContainer : ServiceContainer
    {
      
    }
}
