/*
 * Assigns the game's primary animations to the state machine. Each state's enter action becomes a
 * LazyAction over one of the inherited builder methods, and the free-spin, bonus and scatter entry
 * states share the special win-lines builder.
 */
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using Pulse;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    public class Game122SlotPrimaryAnimationProvider : SlotPrimaryAnimationProvider
    {
        #region Constructors

        public Game122SlotPrimaryAnimationProvider(ServiceContainer c) : base(c) { }

        #endregion


        #region Public interfaces

        public override void AttachPrimaryAnimationsToStateMachine()
        {
            // These plain assignments replace the current enter actions. Anything that wraps an
            // enter action, such as the counter checks the stop behaviour provider adds to
            // Stopping and ImmediatelyStop, keeps its wrapping only if it runs after this method.
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);

            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);

            GameStateMachine.BeginFreeSpins.EnterAction = new LazyAction(BuildSpecialWinLinesAction); //StartFreeSpin
            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction); //StartBonus
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }


        #endregion
    }
}
