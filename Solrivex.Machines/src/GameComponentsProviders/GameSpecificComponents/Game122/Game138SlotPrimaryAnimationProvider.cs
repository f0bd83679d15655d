/*
 * Attaches a reduced set of slot animations to the game state machine: spin start, stop, immediate
 * stop, regular and respin win lines, and special win lines for bonus and scatter.
 */
using Pulse;
using ReelEngine;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    public class Game138SlotPrimaryAnimationProvider : SlotPrimaryAnimationProvider
    {
        public Game138SlotPrimaryAnimationProvider(ServiceContainer c) : base(c)
        {
        }
        
        /// <summary>
        /// ShortWinLines, EndFreeSpins and BeginFreeSpins are not assigned here, so their enter
        /// actions stay as they were set elsewhere.
        /// </summary>
        public override void AttachPrimaryAnimationsToStateMachine()
        {
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }
    }
}
