/*
 * Attaches enter actions to nine states of the game state machine. Each builder method is wrapped
 * in a LazyAction and passed as a method group, so nothing is built while attaching. Free spins,
 * bonus and scatter starts all share the special win-lines builder.
 */
using Pulse;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class SlotPrimaryAnimationWOEndFSAnimationProvider : SlotPrimaryAnimationProvider
    {
        public SlotPrimaryAnimationWOEndFSAnimationProvider(ServiceContainer c) : base(c)
        {
        }

        public override void AttachPrimaryAnimationsToStateMachine()
        {
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            // These three states use the same builder, so a change to BuildSpecialWinLinesAction
            // affects all three.
            GameStateMachine.BeginFreeSpins.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }
    }
}
