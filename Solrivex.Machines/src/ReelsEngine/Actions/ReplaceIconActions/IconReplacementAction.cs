/*
 * Finishes at once when run: Build returns a zero-length EmptyIntervalAction, so placing it in a
 * sequence adds no delay and changes nothing on the reels.
 */
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions.Infra;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.ReplaceIconActions
{
    public class IconReplacementAction : BuildAction
    {
        private readonly ServiceContainer _container;

        public IconReplacementAction(ServiceContainer container)
        {
            _container = container;
        }

        protected override AbstractAction Build()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
