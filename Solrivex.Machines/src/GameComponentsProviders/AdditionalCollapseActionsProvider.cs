/*
 * Supplies the action played before the icon at a given position collapses.
 * GetBeforeIconCollapseAction returns an empty interval action for every position, so a sequence
 * that includes it carries on without delay.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class AdditionalCollapseActionsProvider : GameComponentProvider
    {
        public AdditionalCollapseActionsProvider(ServiceContainer container, List<string> independentActionHolder, string independentAnimName, string conditionalActionHolder) : base(container)
        {
        }

        public AbstractAction GetBeforeIconCollapseAction(int iconPosition)
        {
            return new EmptyIntervalAction();
        }
    }

}
