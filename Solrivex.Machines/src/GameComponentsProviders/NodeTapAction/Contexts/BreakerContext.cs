using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Contexts
{
    /// <summary>
    /// Carries the provider types that a tap should break.
    /// </summary>
    class BreakerContext
    {
        public Type[] BreakeableProviders { get; set; }
    }
}
