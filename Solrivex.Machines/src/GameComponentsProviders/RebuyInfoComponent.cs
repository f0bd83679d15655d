/*
 * Supplies default rebuy info: zero free spins under the name "free". Both methods are virtual so
 * subclasses can override them.
 */
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class RebuyInfoComponent
    {
        public RebuyInfoComponent(ServiceContainer c)
        {
        }

        public virtual int GetFreeSpinsCount()
        {
            return 0;
        }

        public virtual string GetFreeSpinsName()
        {
            return "free";
        }
    }
}
