/*
 * Builds the state-change graph for a generic slot spin state machine that is specialised here for
 * Game99. The constructor adds nothing. The work happens in CreateTransitions, where each call
 * names a source state and a target state inherited from the base class, plus a factory lambda.
 * Each lambda forwards its two arguments and RootState to a transition type. Shared transition
 * types from the engine are mixed with Game99-prefixed and custom ones, and several state pairs
 * receive more than one registration, each with a different transition type.
 */
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.ReelNetApi;
using reelengine.pcl.src.GameStateMachine.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    /// <summary>
    /// TResponse is constrained to ISpinResponse and passed to the base class and to every
    /// transition type, so each edge works with the same response type.
    /// </summary>
    public class Game99GameStateMachine<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// Forwards all five dependencies to the base unchanged and keeps no state of its own. The
        /// _container used later in CreateTransitions is taken from the base.
        /// </summary>
        public Game99GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
        : base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }
        /// <summary>
        /// The base spin path declared below runs Idle to Accelerate, then WaitRequest,
        /// WaitAccelerationComplete, Stopping, Stop and Animation, with ImmediatelyStop as an
        /// optional branch between Stopping and Stop.
        /// </summary>
        protected override void CreateTransitions()
        {
            // The startup state Init has four exits: Scatter, Idle, FreeSpinsRecovery and Bonus.
            // Both recovery edges use Game99-specific transition types.
            CreateTransition(Init, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsRecovery, (s, r) => new Game99InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(Init, Bonus, (s, r) => new Game99InitToBonusRecovery<TResponse>(s, RootState, r));
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));

            // Idle here and RegularSpins further down both enter Accelerate through
            // SpinTransition.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));

            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
			
			// Accelerate has two exits: to WaitRequest, and directly to WaitAccelerationComplete
			// through the next registration.
			CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));

            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // Only WaitAccelerationCompleteTransition receives the container itself. Other
            // factories that need a service resolve ISpinParams from it instead.
            CreateTransition(WaitAccelerationComplete, Stopping, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            // RepostEventTransition is reused for many single-step edges in this method, including
            // both paths into Stop and the Stop to Animation step.
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

            // Animation to VerifyBalance is registered twice, once with StopToRegularSpin and once
            // with StopToAutoSpin. VerifyBalance to RegularSpins reuses the StopToRegularSpin
            // type.
            CreateTransition(Animation, VerifyBalance, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(VerifyBalance, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // GetService sits inside the lambda body, so ISpinParams is resolved from _container
            // each time this factory runs, not once when CreateTransitions runs. The same holds
            // for every ISpinParams factory in this method.
            CreateTransition(Animation, VerifyBalance, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));

            // Animation to ShortWinLines gets a second registration with StopToCustomFreeSpins
            // further down. Stop to ShortWinLines likewise gets two registrations, with
            // StopToBeginRespinTransition and StopToShiftingCollapse.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
			
			// ShortWinLines has exits to RegularSpins and AutoSpins here, and to BeginRespin,
			// BeginCollapseState, FreeSpins and EndFreeSpins further down.
			CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));

            CreateTransition(Animation, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));        
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Bonus has four exits: BeginFreeSpins, FreeSpins, RegularSpins and AutoSpins. The
            // first three use Game99 types, and AutoSpins uses the shared StopToAutoSpin with
            // ISpinParams.
            CreateTransition(Bonus, BeginFreeSpins, (s, r) => new Game99BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, FreeSpins, (s, r) => new Game99BonusToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, RegularSpins, (s, r) => new Game99BonusToRegularSpins<TResponse>(s, RootState, r));
			CreateTransition(Bonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            // The end of free spins runs EndFreeSpins, then EndFreeSpinsPopup, then either
            // StartGamble or ReBuyFreeSpinsPopup. The rebuy popup then leads to RegularSpins or
            // AutoSpins, or to BeginBonus, BeginFreeSpins or FreeSpins through the Game99 edges
            // near the end.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState,r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState,r));
			CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState,r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            // Entering free spins runs BeginFreeSpins, then BeginFreeSpinsPopup, then Accelerate,
            // which rejoins the base spin path.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState,r));
            CreateTransition(BeginFreeSpinsPopup, Accelerate, (t, r) => new ResumeTransition<TResponse>(t, RootState,r));
			CreateTransition(RegularSpins, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState,r));
            // StartGamble can return to RegularSpins or move on to Scatter.
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState,r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState,r));
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState,r)); 
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState,r));

            // Scatter has five targets. FreeSpins and EndFreeSpins are each registered again at
            // the end of this method with custom transition types.
            CreateTransition(Scatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(Scatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(Scatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Scatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Scatter, EndFreeSpins, (s, r) => new ScatterToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(VerifyBalance, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));

            // AutoSpins feeds straight back into Accelerate, which closes the auto-play loop
            // through the same spin path.
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
        
            // From here the respin and collapse branches leave Stop instead of going through
            // Animation.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // The collapse cascade runs BeginCollapseState, CollapseState, EndCollapseState.
            // EndCollapseToBeginCollapse leads back to BeginCollapseState, so collapses can chain
            // any number of times.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // The EndCollapseState exits here and the Respin exits below use the same targets and
            // transition types. Only the last edge differs: EndCollapseState goes back to
            // BeginCollapseState and ShortWinLines, and Respin goes to BeginRespin. An edge added
            // to one block has no counterpart in the other unless it is added there too.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin <TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin has several registrations toward Animation, each with a different Stop*
            // transition type.
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // RespinToBeginRespinTransition, together with BeginRespin to Accelerate near the top,
            // sends a respin back through the full spin path.
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));


            CreateTransition(Init, FreeSpinsRecovery, (s, r) => new Game99InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            // These ShortWinLines exits to FreeSpins and EndFreeSpins use custom free-spin
            // transition types.
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new Game99ShortWinLinesToEndFreeSpins<TResponse>(s, RootState, r));

            // This is the second Animation to ShortWinLines registration, alongside
            // StopToFreeSpins.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));

            //GameSpecificReason
            CreateTransition(Animation, EndFreeSpins, (s, r) => new Game99StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // These Animation exits to BeginBonus and BeginFreeSpins use Game99 types, next to the
            // Game99 EndFreeSpins edge above.
            CreateTransition(Animation, BeginBonus, (s, r) => new Game99StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new Game99StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // FreeSpins can also move to BeginFreeSpins, in addition to its exit into Accelerate.
            CreateTransition(FreeSpins, BeginFreeSpins, (s, r) => new Game99FreeSpinsToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginBonus, (s, r) => new Game99ReBuyFreeSpinsPopupToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new Game99ReBuyFreeSpinsPopupToBeginFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, FreeSpins, (t, r) => new Game99ReBuyFreeSpinsPopupToFreeSpins<TResponse>(t, RootState, r));

            // These are the second registrations for Scatter to FreeSpins and Scatter to
            // EndFreeSpins, using custom transition types next to ScatterToFreeSpins and
            // ScatterToEndFreeSpins.
            CreateTransition(Scatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Scatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
        }
    }
}
