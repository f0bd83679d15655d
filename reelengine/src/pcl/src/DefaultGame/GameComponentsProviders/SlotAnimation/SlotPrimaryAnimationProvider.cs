/*
 * Wires the main slot's animation actions into the game state machine.
 * AttachPrimaryAnimationsToStateMachine sets the enter action of ten states to LazyAction wrappers
 * around the Build methods, so no action is built at attach time. Each Build method forwards to
 * the ISlotPrimaryActionsProvider from the container. The Build methods are virtual so a subclass
 * can combine extra actions with these, as the modular provider does.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation
{
    public class SlotPrimaryAnimationProvider : GameComponentProvider, ISlotPrimaryAnimationProvider
    {
        protected GameStateMachine<ISpinResponse> GameStateMachine
        {
            get; private set;
        }
        
        private ISlotPrimaryActionsProvider _primarySlotActionsProvider;
        /// <summary>
        /// Resolved on first read and cached. The constructor does not fetch it, so the provider
        /// only has to be registered by the time an action is built.
        /// </summary>
        protected ISlotPrimaryActionsProvider PrimarySlotActionsProvider
        {
            get
            {
                if (_primarySlotActionsProvider == null)
                {
                    _primarySlotActionsProvider = Container.GetService<ISlotPrimaryActionsProvider>();
                }
                return _primarySlotActionsProvider;
            }
        }
        public SlotPrimaryAnimationProvider(ServiceContainer c) : base(c)
        {
            // The state machine is fetched at construction, so its provider must already be
            // registered in the container.
            GameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public virtual void AttachPrimaryAnimationsToStateMachine()
        {
            // Method groups are passed instead of their results, so the actions are created when
            // LazyAction calls them rather than here.
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            // The end of free spins reuses the short win-line display.
            GameStateMachine.EndFreeSpins.EnterAction = new LazyAction(BuildShortWinLinesAction);
            
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            // Free spins, bonus and scatter entry all share the special win-line action.
            GameStateMachine.BeginFreeSpins.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }

        protected virtual AbstractAction BuildStartSlotAction()
        {
            return PrimarySlotActionsProvider.GetStartSlotAction();
        }

        protected virtual AbstractAction BuildStopSlotAction()
        {
            return PrimarySlotActionsProvider.GetStopSlotAction();
        }

        protected virtual AbstractAction BuildImmediatelyStopSlotAction()
        {
            return PrimarySlotActionsProvider.GetImmediatelyStopSlotAction();

        }

        protected virtual AbstractAction BuildWinLinesAction()
        {
            return PrimarySlotActionsProvider.GetWinLinesAction();
        }

        protected virtual AbstractAction BuildShortWinLinesAction()
        {
            return PrimarySlotActionsProvider.GetShortWinLinesAction();
        }

        protected virtual AbstractAction BuildRespinWinLinesAction()
        {
            return PrimarySlotActionsProvider.GetRespinWinLinesAction();
        }

        protected virtual AbstractAction BuildSpecialWinLinesAction()
        {
            return PrimarySlotActionsProvider.GetSpecialWinLinesAction();
        }
    }
}
