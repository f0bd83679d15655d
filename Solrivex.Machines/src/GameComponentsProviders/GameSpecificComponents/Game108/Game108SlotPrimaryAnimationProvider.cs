/*
 * Binds lazily built slot actions to the game state machine's states. EndFreeSpins reuses the
 * short win-lines builder, and Stop gains a special win-lines step in front of its existing enter
 * action.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    public class Game108SlotPrimaryAnimationProvider : SlotPrimaryAnimationProvider
    {
        public Game108SlotPrimaryAnimationProvider(ServiceContainer c) : base(c)
        {

        }

        public override void AttachPrimaryAnimationsToStateMachine()
        {
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.EndFreeSpins.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);

            // The special win-lines action goes in front of whatever Stop already had. If another
            // provider also wraps Stop this way, the wrapper applied last runs first.
            GameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(BuildSpecialWinLinesAction),
                GameStateMachine.Stop.EnterAction);
        }
    }
}
