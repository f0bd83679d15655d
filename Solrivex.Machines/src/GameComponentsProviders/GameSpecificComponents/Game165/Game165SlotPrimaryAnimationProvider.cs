/*
 * Binds each spin state's enter action to a deferred builder that asks the primary slot actions
 * provider for that state's animation. The provider is resolved from the container on first use
 * and cached, so it need not be registered when this class is constructed. Every builder is
 * virtual, so a subclass can replace one state's animation without changing the bindings.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165SlotPrimaryAnimationProvider : GameComponentProvider, ISlotPrimaryAnimationProvider
    {
        protected Game165ExtendedGameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        /// <summary>
        /// Cached after the first lookup; each later build reuses the same provider.
        /// </summary>
        private ISlotPrimaryActionsProvider _primarySlotActionsProvider;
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

        public Game165SlotPrimaryAnimationProvider(ServiceContainer c) : base(c)
        {
            // The as-cast yields null when the machine is not a Game165ExtendedGameStateMachine,
            // and binding would then fail on first use.
            GameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine as Game165ExtendedGameStateMachine<ISpinResponse>;
        }

        /// <summary>
        /// Each assignment replaces any enter action already on the state, so this must run before
        /// other code wraps these actions.
        /// </summary>
        public virtual void AttachPrimaryAnimationsToStateMachine()
        {
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.ExtraWinLines.EnterAction = new LazyAction(BuildExtraShortWinLinesAction);
            // EndFreeSpins reuses the short win lines builder, and the three Begin states below
            // share the special win lines builder.
            GameStateMachine.EndFreeSpins.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            GameStateMachine.BeginFreeSpins.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
        }

        /// <summary>
        /// Each builder runs only when its state is entered, so the provider action is created
        /// fresh for every entry.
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

        protected virtual AbstractAction BuildExtraShortWinLinesAction()
        {
            return PrimarySlotActionsProvider.GetExtraShortWinLinesAction();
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
