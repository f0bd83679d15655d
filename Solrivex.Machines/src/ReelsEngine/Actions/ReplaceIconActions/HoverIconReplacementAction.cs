/*
 * Finishes at once when run: Build returns a zero-length EmptyIntervalAction and makes no change
 * to reels or entities.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.ReplaceIconActions
{
    public class HoverIconReplacementAction : BuildAction
    {
        private readonly ServiceContainer _container;

        public HoverIconReplacementAction(ServiceContainer container)
        {
            _container = container;
        }

        protected override AbstractAction Build()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
