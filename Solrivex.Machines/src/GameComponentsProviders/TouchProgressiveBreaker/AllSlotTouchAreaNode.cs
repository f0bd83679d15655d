using Pulse;
using Pulse.Events;
using System;
using System.Collections.Generic;
using NodeContexts = Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Contexts;

namespace Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBreaker
{
    /// <summary>
    /// Full-slot touch area whose tap builds a BreakerContext listing the provider types to break.
    /// </summary>
    class AllSlotTouchAreaNode : GameComponentsProviders.ClickPayTable.BaseActionNode<NodeContexts.BreakerContext, TouchEvent>
    {
        private readonly Type[] _breakeableProviders;

        public AllSlotTouchAreaNode(ServiceContainer container, Pulse.Game game, Dictionary<Type, List<GameComponentsProviders.ClickPayTable.IActionNodeStrategy<NodeContexts.BreakerContext>>> actionsList, Type[] brekeableProviders) : base(container, game, actionsList)
        {
            _breakeableProviders = brekeableProviders;
        }

        protected override NodeContexts.BreakerContext BuildContext() =>
            new NodeContexts.BreakerContext
            {
                BreakeableProviders = _breakeableProviders
            };

        /// <summary>
        /// Taps are ignored while a popup is shown, so they do not skip the animation behind it.
        /// </summary>
        protected override bool CheckIsPerformStrategy() => !IsPopupShown();
    }
}
