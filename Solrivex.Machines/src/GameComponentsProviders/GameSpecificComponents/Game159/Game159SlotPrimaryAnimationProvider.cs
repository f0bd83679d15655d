/*
 * Hooks the Game159 reel and win-line actions into the game state machine.
 * AttachPrimaryAnimationsToStateMachine sets a LazyAction as the enter action of eight states, and
 * each LazyAction calls a Build method, which forwards to the matching method of
 * ISlotPrimaryActionsProvider. The state machine is taken in the constructor. The actions provider
 * is resolved on the first Build call, so it only has to be registered by then.
 */
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Actions;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159SlotPrimaryAnimationProvider : GameComponentProvider, ISlotPrimaryAnimationProvider
    {
        protected GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }
        private ISlotPrimaryActionsProvider _primarySlotActionsProvider;

        /// <summary>
        /// Cached after the first lookup; a null result is looked up again on the next access.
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

        public Game159SlotPrimaryAnimationProvider(ServiceContainer c) : base(c)
        {
            GameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Assigns the enter actions, replacing any already set on these states; the state machine
        /// must have been obtained in the constructor first.
        /// </summary>
        public virtual void AttachPrimaryAnimationsToStateMachine()
        {
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            // EndFreeSpins reuses the short win-lines builder, so ending free spins shows the same
            // presentation as ShortWinLines.
            GameStateMachine.EndFreeSpins.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            GameStateMachine.Animation.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }

        /// <summary>
        /// Each Build method is virtual, so a subclass can change one state's action without
        /// redoing the state machine wiring.
        /// </summary>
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
