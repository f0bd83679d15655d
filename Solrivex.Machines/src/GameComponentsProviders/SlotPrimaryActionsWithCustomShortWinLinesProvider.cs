/*
 * Extends the base win-line actions so that both the full and the short win-line sequences are
 * followed by an extra action from the container's AfterShortWinLinesActionProvider. The provider
 * is looked up once at construction, but its action is read on every call. With no provider or no
 * action, a zero-length action is appended instead.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse;
using reelengine.pcl;
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class SlotPrimaryActionsWithCustomShortWinLinesProvider : ReelsSlotPrimaryActionsProvider
    {
        private readonly AfterShortWinLinesActionProvider _afterShortWinLinesActionProvider;

        public SlotPrimaryActionsWithCustomShortWinLinesProvider(ServiceContainer c):base(c)
        {
            // May be null if no such service is registered; both overrides handle that with the
            // null-conditional fallback.
            _afterShortWinLinesActionProvider = c.GetService<AfterShortWinLinesActionProvider>();
        }

        public override AbstractAction GetWinLinesAction()
        {
            var afterShortWinLinesAction = _afterShortWinLinesActionProvider?.AfterShortWinLinesAction ?? new EmptyIntervalAction(0);
            // The base win-line action runs to completion before the appended action starts.
            return new SequenceAction(base.GetWinLinesAction(), afterShortWinLinesAction);
        }
        
        public override AbstractAction GetShortWinLinesAction()
        {
            var afterShortWinLinesAction = _afterShortWinLinesActionProvider?.AfterShortWinLinesAction ?? new EmptyIntervalAction(0);
            return new SequenceAction(base.GetShortWinLinesAction(), afterShortWinLinesAction);
        }
    }
}
