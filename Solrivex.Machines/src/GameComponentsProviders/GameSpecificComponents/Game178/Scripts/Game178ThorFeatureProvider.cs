using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Constants;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Solrivex.Common.Util;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Scripts
{
    /// <summary>
    /// Drives the up and down states of the scene node "Thor" when hammer icons, as judged by the
    /// supplied predicate, land on the reels. RaiseHammerIfNeeded and GetHammerAction return
    /// actions that raise the hammer. The put-down is started separately, on the root node's frame
    /// pulse, as a self-stopping sequence that lowers the hammer after a short pause.
    /// GetHammerAction chains the put-down after the fall actions, so the hammer comes down only
    /// once every reel has landed. The remaining lifecycle hooks return zero-length actions.
    /// </summary>
    public class Game178ThorFeatureProvider : IThorFeatureProvider
    {
        private readonly Node _thor;
        private readonly Node _root;
        private readonly Func<int, bool> _isHammer;
        /// <summary>
        /// Replaced on every put-down, so only the most recent activator is referenced.
        /// </summary>
        private ActionActivator _putDownActivator;

        public Game178ThorFeatureProvider(ServiceContainer serviceContainer, Func<int, bool> isHammer)
        {
            _root = serviceContainer.GetService<ISlotGame>().GameNode;
            _thor = _root.FindById("Thor");
            _isHammer = isHammer;
        }

        private AbstractAction PutDownHammer()
        {
            // Pauses for an interval of 300 (0.3f * 1000) before switching Thor to "down".
            return new SequenceAction(new EmptyIntervalAction((int) (0.3f * 1000)),
                ChangeStateWithTransition("down"));
        }

        private AbstractIntervalAction ChangeStateWithTransition(string targetState)
        {
            // If Thor is already in the target state, a zero-length action is returned instead of
            // requesting the state change again.
            if (_thor.StateMachine.AnyActiveState(targetState))
            {
                return new EmptyIntervalAction(0);
            }

            return new ChangeStateAction(_thor, targetState);
        }

        private AbstractIntervalAction RaiseHammer()
        {
            return ChangeStateWithTransition("up");
        }

        public AbstractIntervalAction RaiseHammerIfNeeded(List<int> newIcons)
        {
            if (newIcons.Any(_isHammer))
            {
                return RaiseHammer();
            }

            return new EmptyIntervalAction(0);
        }

        public AbstractAction GetHammerAction(List<List<int>> reels, List<AbstractAction> fallActions, int[] delays)
        {
            // Checks every icon on every reel, so one hammer anywhere is enough to raise it.
            var isHammer = reels.Any(reel => reel.Any(_isHammer));
            if (isHammer)
            {
                // The raise runs alongside the falls. The put-down is queued only after the
                // staggered fall actions have all finished.
                return new ParallelAction(
                    new AbstractAction[] {RaiseHammer(), new SequenceAction(
                        fallActions.ToParallelWithIntervals(delays), ActivatePutDownAction()
                   )});
            }

            return fallActions.ToParallelWithIntervals(delays);
        }

        public void ActivatePutDownIfNeeded(List<int> newIcons)
        {
            if (newIcons.Any(_isHammer))
            {
                ActivatePutDown();
            }
        }

        private void ActivatePutDown()
        {
            // Each activator runs on the root node's frame pulse. The last step of its own
            // sequence stops it once the hammer is down.
            _putDownActivator = new ActionActivator(_root.FramePulse);
            _putDownActivator.Action = new SequenceAction(
                PutDownHammer(),
                new FuncIntervalAction(_putDownActivator.Stop)
            );
            _putDownActivator.Start();
        }

        private AbstractIntervalAction ActivatePutDownAction()
        {
            // Wrapping the call defers the put-down until the sequence reaches this step, rather
            // than starting it when the action is built.
            return new FuncIntervalAction(ActivatePutDown);
        }

        /// <summary>
        /// This hook and the three below return zero-length actions, so they add no delay to the
        /// caller's sequence.
        /// </summary>
        public AbstractAction OnResponseReceived()
        {
            return new EmptyIntervalAction(0);
        }

        public AbstractAction OnNextSpin()
        {
            return new EmptyIntervalAction(0);
        }

        public AbstractAction BeforeCollect()
        {
            return new EmptyIntervalAction(0);
        }

        public AbstractAction AfterCollect()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
