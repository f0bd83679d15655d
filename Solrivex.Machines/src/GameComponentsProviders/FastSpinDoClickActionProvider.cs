using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Fast-spin component that every slot registers and builds at start; nothing in this version
    /// of the code asks anything of it beyond that.
    /// </summary>
    public class FastSpinDoClickActionProvider : GameComponentProvider
    {
        public FastSpinDoClickActionProvider(ServiceContainer container) : base(container)
        {
        }
    }
}
