/*
 * Builds the transition table for one slot game's state machine by overriding CreateTransitions on
 * the generic machine. Each call pairs a source state with a target state and a factory lambda.
 * The lambdas are stored, not run here, so the transition objects and their ISpinParams lookups
 * are created only when a factory is invoked. Every factory passes the inherited RootState into
 * the transition it builds. The core path runs from Init or Idle through Accelerate, the wait
 * states, Stopping and Stop, then fans out to result states that loop back to Accelerate.
 */
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;
using Pulse.Fsm;
using Pulse;
using reelengine.pcl.src.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
    /// <summary>
    /// The response type is only constrained and forwarded, so every transition built below uses
    /// the same response type as the base machine.
    /// </summary>
    public class Game105GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Adds no state of its own. All five dependencies go straight to the base constructor, and
        /// the states, RootState and _container used below are inherited.
        /// </summary>
        public Game105GameStateMachine(ServiceContainer container, Pulse.Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor) : 
            base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }

        /// <summary>
        /// Several source and target pairs below are registered more than once with different
        /// transition classes, such as Animation to VerifyBalance and Respin to Animation, so
        /// removing one such call drops that factory for the pair.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Initialize
            CreateTransition(Init, Scatter, (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            // Init gets four exits here: Scatter, Idle, FreeSpinsCompletion and Bonus. The last
            // two use recovery transitions.
            CreateTransition(Init, Idle, (t, r) => new InitToIdle<TResponse>(t, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (t, r) => new InitToFreeSpinsRecovery<TResponse>(t, RootState, r));
            CreateTransition(Init, Bonus, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            // FreeSpinsCompletion has no other exit in this table, and FreeSpinsRecovery's one
            // exit is the Accelerate edge further down.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(Idle, Bonus, (t, r) => new IdleToBonus<TResponse>(t, RootState, r));
            // Spinning
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            // Idle and RegularSpins reach BeginFreeSpins through StopToBeginCustomFreeSpins. The
            // Animation, ReBuyFreeSpinsPopup, EndCollapseState and Respin routes use
            // StopToBeginFreeSpin instead. Both lead on through BeginFreeSpinsPopup to Accelerate.
            CreateTransition(Idle, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // BeginRespin is fed from Respin and ShortWinLines further down, so this edge closes
            // the respin loop back into Accelerate.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // Accelerate reaches WaitAccelerationComplete either directly or via WaitRequest. Both
            // routes converge, so anything added after acceleration must hang off
            // WaitAccelerationComplete to cover either one.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // This is the one factory here that receives _container itself, ahead of the usual
            // arguments, rather than a service already resolved from it.
            CreateTransition(WaitAccelerationComplete, Stopping, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            // Stopping reaches Stop directly or through ImmediatelyStop. Stop is then the branch
            // point for Animation, ShortWinLines, Respin and BeginCollapseState.
            CreateTransition(Stopping, ImmediatelyStop, (t, r) => new StopTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // Animation is the main fan-out after a stop. Its targets are BeginFreeSpins,
            // VerifyBalance, ShortWinLines, EndFreeSpins, BeginBonus, BeginScatter and Final.
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Animation, VerifyBalance, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(VerifyBalance, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // This is the second Animation to VerifyBalance registration. Its ISpinParams is
            // resolved from _container each time the lambda runs, not once at registration.
            CreateTransition(Animation, VerifyBalance, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r)); 
            // ShortWinLines leads to RegularSpins, AutoSpins, FreeSpins, BeginRespin and
            // BeginCollapseState.
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Bonus is entered from BeginBonus, Idle and Init. Its one exit here is EndBonus,
            // which has five exits.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
            // EndFreeSpinsPopup either starts a gamble or opens ReBuyFreeSpinsPopup. That popup
            // can return to regular or auto spins or go back to BeginFreeSpins.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, Accelerate, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            // StartGamble is reached from RegularSpins and EndFreeSpinsPopup. Both of its exits
            // use their own transition classes.
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // FreeSpins, FreeSpinsRecovery and AutoSpins each have Accelerate as their only exit
            // in this table, all through RepostEventTransition.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Scatter is reached from BeginScatter, Init and StartGamble. It branches to
            // BeginBonus, RegularSpins, AutoSpins, FreeSpins and EndFreeSpins.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(Scatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(Scatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Scatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Scatter, EndFreeSpins, (s, r) => new ScatterToEndFreeSpins<TResponse>(s, RootState, r));
            // VerifyBalance continues to RegularSpins or, through a StopToAutoSpin built with
            // freshly resolved ISpinParams, to ShortWinLines.
            CreateTransition(VerifyBalance, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(AutoSpins, Accelerate, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // Stop to ShortWinLines is registered twice: here with StopToBeginRespinTransition,
            // and further down with StopToShiftingCollapse.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // The collapse states form a loop: BeginCollapseState, CollapseState,
            // EndCollapseState, then back to BeginCollapseState directly or via ShortWinLines. The
            // loop can repeat before EndCollapseState exits to BeginFreeSpins, Animation or Final.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            // EndCollapseState to Animation is registered five times, each with a different
            // transition class from the set Animation's own exits use.
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin has the same exits as EndCollapseState (BeginFreeSpins, five Animation
            // registrations and Final), plus an edge to BeginRespin that leads back into
            // Accelerate.
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));

        }
    }                             
}
