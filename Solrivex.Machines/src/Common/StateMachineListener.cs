/*
 * Relays the enter and exit events of a game state machine's states to overridable hook methods,
 * passing each hook the machine's current and previous spin responses. The constructor stores the
 * service container, resolves the state machine through the provider service, and subscribes one
 * lambda per state event. Each hook is empty here, so a subclass overrides only the transitions it
 * cares about and inherits no-ops for the rest. The responses are read when the event fires, not
 * when the lambda is created, so a hook sees the machine's state at that transition. If the
 * provider yields no machine, nothing is subscribed and no hook fires.
 */
#region 0007

using JetBrains.Annotations;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

#endregion

namespace Solrivex.Machines.Slots.Common {
    /// <summary>
    /// Subclasses are expected to call this constructor with a container that can resolve an
    /// IGameStateMachineProvider, because all wiring happens inside the constructor and there is no
    /// separate subscribe step to call later.
    /// </summary>
    public class StateMachineListener : IStateMachineListener {
        /// <summary>
        /// Source of the state machine provider; it must be assigned before StateMachine is first
        /// read, which is why the constructor sets it on its first line.
        /// </summary>
        [NotNull] protected ServiceContainer            Container;
        /// <summary>
        /// Cached result of the provider lookup; stays null until a lookup returns a machine, after
        /// which the getter stops asking the container.
        /// </summary>
        [CanBeNull] protected GameStateMachine<ISpinResponse> CachedStateMachine;

        /// <summary>
        /// Lazily resolved machine that every subscribed lambda reads when it fires, so after the
        /// first successful lookup all handlers share one cached instance.
        /// </summary>
        [CanBeNull] public GameStateMachine<ISpinResponse> StateMachine {
            get {
                // A null result is not cached as a "looked up" marker, so while the provider keeps
                // returning null every access repeats the container lookup.
                if (CachedStateMachine == null) CachedStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
                return CachedStateMachine;
            }
        }

        /// <summary>
        /// Wiring runs once per instance; creating two listeners on the same container subscribes
        /// two independent sets of handlers, and both fire on each transition.
        /// </summary>
        public StateMachineListener(ServiceContainer container) {
            Container = container;

            // Without a machine there is nothing to attach to, so the listener stays inert; a
            // machine that appears in the provider later is not subscribed, because the
            // constructor never runs again.
            if (StateMachine == null) return;

            //Subscribe InitState events.
            StateMachine.Init.Entered += () => OnInitEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            // Exit handlers receive the responses as they stand when the state is left, which can
            // differ from what the matching Entered hook saw if a new response arrived while the
            // state was active.
            StateMachine.Init.Exited  += () => OnInitExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            //Subscribe Idle events.
            StateMachine.Idle.Entered += () => OnIdleEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.Idle.Exited  += () => OnIdleExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // Exited is wired before Entered here, which has no effect on behaviour because the
            // two are separate events; only handlers added to the same event share an invocation
            // order.
            StateMachine.Stop.Exited  += () => OnStopExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.Stop.Entered += () => OnStopEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Animation.Entered += () => OnAnimationEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.Animation.Exited  += () => OnAnimationExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.EndAnimation.Entered += () => OnEndAnimationEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.EndAnimation.Exited  += () => OnEndAnimationExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Stopping.Entered += () => OnStoppingEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.Stopping.Exited  += () => OnStoppingExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Accelerate.Entered += () => OnAccelerateEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.Accelerate.Exited  += () => OnAccelerateExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // ImmediatelyStop forwards only its Entered event, so a subclass cannot react to
            // leaving that state through this class.
            StateMachine.ImmediatelyStop.Entered += () => OnImmediatelyStopEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // RegularSpins has both hooks, but they are subscribed on separate lines; the Entered
            // hook is declared much further down among the public hooks.
            StateMachine.RegularSpins.Entered += () => OnRegularSpinsEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.RegularSpins.Exited += () => OnRegularSpinsExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // Scatter and BeginScatter are distinct states with their own hook pairs; override the
            // pair that matches the state actually being entered.
            StateMachine.Scatter.Entered += () => OnScatterEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Scatter.Exited += () => OnScatterExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.BeginFreeSpins.Entered += () => OnBeginFreeSpinsEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.BeginFreeSpins.Exited += () => OnBeginFreeSpinsExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // The popup state has its own hook pair separate from BeginFreeSpins above, so
            // free-spin start logic and popup logic can be overridden independently.
            StateMachine.BeginFreeSpinsPopup.Entered += () => OnBeginFreeSpinsPopupEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.BeginFreeSpinsPopup.Exited += () => OnBeginFreeSpinsPopupExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // BeginRespin wires only Entered, while Respin further down wires both Entered and
            // Exited.
            StateMachine.BeginRespin.Entered += () => OnBeginRespinEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.ShortWinLines.Entered += () => OnShortWinLinesEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.ShortWinLines.Exited += () => OnShortWinLinesExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // FreeSpins.Entered receives two handlers, this one and OnFreeSpinEntering below; if
            // Entered is an ordinary multicast event they run in the order they were added, so
            // OnFreeSpinEntered runs first.
            StateMachine.FreeSpins.Entered += () => OnFreeSpinEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.FreeSpins.Exited  += () => OnFreeSpinExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // Second handler on the same FreeSpins.Entered event; both hooks are invoked for every
            // entry into FreeSpins, so code overriding both must not assume only one runs.
            StateMachine.FreeSpins.Entered += () => OnFreeSpinEntering(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.EndFreeSpinsPopup.Entered += () => OnEndFreeSpinsPopupEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.EndFreeSpinsPopup.Exited  += () => OnEndFreeSpinsPopupExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // The re-buy popup has its own Entered and Exited hooks, independent of the
            // EndFreeSpinsPopup pair just above.
            StateMachine.ReBuyFreeSpinsPopup.Entered += () => OnReBuyFreeSpinsPopupEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.ReBuyFreeSpinsPopup.Exited  += () => OnReBuyFreeSpinsPopupExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // The state is named EndFreeSpins but its hooks are named OnEndOfFreeSpins, so
            // searching by state name alone will not find the hook to override.
            StateMachine.EndFreeSpins.Entered += () => OnEndOfFreeSpinsEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.EndFreeSpins.Exited  += () => OnEndOfFreeSpinsExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // FreeSpinsRecovery and BonusRecovery expose only Entered hooks; there is no way to
            // observe leaving a recovery state here.
            StateMachine.FreeSpinsRecovery.Entered += () => OnFreeSpinRecoveryEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // FreeSpinsCompletion is a separate state from EndFreeSpins and has its own pair of
            // hooks.
            StateMachine.FreeSpinsCompletion.Entered += () => OnFreeSpinsCompletionEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.FreeSpinsCompletion.Exited  += () => OnFreeSpinsCompletionExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.BeginBonus.Entered += () => OnBeginBonusEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.BeginBonus.Exited  += () => OnBeginBonusExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.BeginScatter.Entered += () => OnBeginScatterEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.BeginScatter.Exited  += () => OnBeginScatterExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Bonus.Entered += () => OnBonusEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.Bonus.Exited  += () => OnBonusExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // Gamble start is forwarded in both directions, giving subclasses a point before and
            // after that state.
            StateMachine.StartGamble.Entered += () => OnStartGambleEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.StartGamble.Exited  += () => OnStartGambleExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.BonusRecovery.Entered += () => OnBonusRecoveryEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // EndBonus wires only Entered, unlike EndScatter just below, which wires both
            // directions.
            StateMachine.EndBonus.Entered += () => OnEndBonusEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.EndScatter.Entered += () => OnEndScatterEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.EndScatter.Exited  += () => OnEndScatterExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // AutoSpins exposes only its Entered event; leaving auto-spin mode is not forwarded.
            StateMachine.AutoSpins.Entered += () => OnAutoSpinsEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.CollapseState.Entered += () => OnCollapseStateEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.CollapseState.Exited  += () => OnCollapseStateExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // The BeginCollapseState event is routed to OnExplosionCollapseStateEntered, so that
            // is the hook to override for this state, not one named after BeginCollapseState.
            StateMachine.BeginCollapseState.Entered += () => OnExplosionCollapseStateEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // VerifyBalance forwards only Entered, and its hook is protected, so only subclasses
            // can override or call it.
            StateMachine.VerifyBalance.Entered += () => OnVerifyBalanceEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Respin.Entered += () => OnRespinEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            StateMachine.Respin.Exited += () => OnRespinExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // The acceleration wait state and the Accelerate state are separate; a subclass
            // watching acceleration may need hooks from both pairs.
            StateMachine.WaitAccelerationComplete.Entered += () => OnWaitAccelerationCompleteEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.WaitAccelerationComplete.Exited  += () => OnWaitAccelerationCompleteExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);

            // The last subscription; every hook listed below receives calls only through the
            // lambdas above, none are called from within this class itself.
            StateMachine.WaitRequest.Entered += () => OnWaitRequestEntered(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
            StateMachine.WaitRequest.Exited  += () => OnWaitRequestExited(StateMachine.CurrentResponse, StateMachine.PreviousResponse);
        }

        /// <summary>
        /// Parameters marked CanBeNull tell overrides that either response may be null when the
        /// hook runs, so they must check before dereferencing.
        /// </summary>
        protected virtual void OnRespinExited([CanBeNull] ISpinResponse stateMachineCurrentResponse, [CanBeNull] ISpinResponse stateMachinePreviousResponse) { }
        protected virtual void OnBeginRespinEntered([CanBeNull] ISpinResponse stateMachineCurrentResponse, [CanBeNull] ISpinResponse stateMachinePreviousResponse) { }

        /// <summary>
        /// The EndAnimation pair is protected, like the Animation pair, so it can be overridden but
        /// not invoked by outside callers.
        /// </summary>
        protected virtual void OnEndAnimationExited([CanBeNull] ISpinResponse stateMachineCurrentResponse, [CanBeNull] ISpinResponse stateMachinePreviousResponse) { }

        protected virtual void OnEndAnimationEntered([CanBeNull] ISpinResponse stateMachineCurrentResponse, [CanBeNull] ISpinResponse stateMachinePreviousResponse) { }

        /// <summary>
        /// Respin entry hook; it follows the same nullability annotation as OnRespinExited and
        /// OnBeginRespinEntered.
        /// </summary>
        protected virtual void OnRespinEntered([CanBeNull] ISpinResponse stateMachineCurrentResponse, [CanBeNull] ISpinResponse stateMachinePreviousResponse) { }

        protected virtual void OnShiftReelsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }
        /// <summary>
        /// Unannotated parameters here still come from the same CurrentResponse and
        /// PreviousResponse reads as the annotated hooks, so the same null handling applies.
        /// </summary>
        protected virtual void OnAnimationEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        protected virtual void OnAnimationExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Exit counterpart of OnFreeSpinEntered; it fires once per FreeSpins exit, while the entry
        /// side has two hooks.
        /// </summary>
        protected virtual void OnFreeSpinExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        protected virtual void OnVerifyBalanceEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        protected virtual void OnExplosionCollapseStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// The collapse pair belongs to CollapseState, while its sibling
        /// OnExplosionCollapseStateEntered above belongs to BeginCollapseState.
        /// </summary>
        protected virtual void OnCollapseStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        protected virtual void OnCollapseStateExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// From here on the hooks are public, so besides being overridden they can also be invoked
        /// directly by other code, outside the state machine events.
        /// </summary>
        public virtual void OnRegularSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnAutoSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }
        public virtual void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnReBuyFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }
        public virtual void OnReBuyFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Init hooks fire on the Init state's own events, so the responses passed at that point
        /// reflect whatever the machine holds then.
        /// </summary>
        public virtual void OnInitExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }
        public virtual void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Runs on FreeSpins entry right after OnFreeSpinEntered when both handlers sit on an
        /// ordinary event, so it can rely on work that override has already done.
        /// </summary>
        public virtual void OnFreeSpinEntering(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnIdleExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnStoppingEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnStoppingExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Entered hook for ImmediatelyStop, separate from the Stop and Stopping pairs declared
        /// above it.
        /// </summary>
        public virtual void OnImmediatelyStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBonusRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnEndBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnEndScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnEndScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnStartGambleEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnStartGambleExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Fires on entry into FreeSpinsRecovery, a distinct state from FreeSpins, so
        /// OnFreeSpinEntered is not triggered by this subscription.
        /// </summary>
        public virtual void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnFreeSpinsCompletionEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnFreeSpinsCompletionExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Named for the EndFreeSpins state despite the different spelling; see the matching
        /// subscription in the constructor.
        /// </summary>
        public virtual void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnEndOfFreeSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnShortWinLinesEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnShortWinLinesExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// First of the two FreeSpins entry hooks; overriding only this one leaves
        /// OnFreeSpinEntering as the inherited no-op.
        /// </summary>
        public virtual void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginFreeSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnIdleEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        /// <summary>
        /// Pair for the WaitAccelerationComplete state; the Accelerate pair above reacts to a
        /// different state.
        /// </summary>
        public virtual void OnWaitAccelerationCompleteEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnWaitAccelerationCompleteExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }

        public virtual void OnWaitRequestExited(ISpinResponse currentResponse, ISpinResponse previousResponse) { }
        /// <summary>
        /// Entry hook for WaitRequest; like every hook here it does nothing unless overridden.
        /// </summary>
        public virtual void OnWaitRequestEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) { }
    }
}
