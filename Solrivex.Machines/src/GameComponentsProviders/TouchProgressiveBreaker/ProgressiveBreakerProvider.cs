using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System;
using Strategies = Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Strategies;
using NodeContexts = Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Contexts;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBreaker
{
    /// <summary>
    /// Breaks the listed providers from touch events supplied by a caller instead of through a
    /// node.
    /// </summary>
    class ProgressiveBreakerProvider : GameComponentProvider
    {
        private readonly Type[] _breakeableProviders;
        private readonly GameComponentsProviders.ClickPayTable.IActionNodeStrategy<NodeContexts.BreakerContext> _breakeStrategy;

        public ProgressiveBreakerProvider(ServiceContainer container, params Type[] brekeableProviders) : base(container)
        {
            _breakeStrategy = new Strategies.ProgressiveBreakerStrategy(container);
            // A null params array becomes empty, so the strategy loop never sees null.
            _breakeableProviders = brekeableProviders ?? new Type[0];
        }

        public void Breake(AbstractTouchEvent e)
        {
            // Other touch event kinds are ignored.
            if (e is TouchEvent)
            {
                _breakeStrategy.PerformStrategy(new NodeContexts.BreakerContext { BreakeableProviders = _breakeableProviders });
            }
        }
    }
}
