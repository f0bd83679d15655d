/*
 * Builds the game's spin state machine by registering every allowed move between the base class's
 * named states, each with a factory that creates the transition object when needed. Control starts
 * at Init, which either goes to Idle or resumes an interrupted Scatter, Bonus or free-spins round.
 * From there, spins follow one shared chain: Accelerate, a wait for the server response and the
 * acceleration, VerifyBalance, stopping, Stop, then Animation. After Stop or Animation, the next
 * state is regular, auto or free spins, or a bonus, scatter, respin or gamble round. Every factory
 * gets the same RootState, and the ISpinParams lookups go through the container held by the base
 * class.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118.Transitions;
using ServiceContainer = Pulse.ServiceContainer;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    /// <summary>
    /// TResponse must be an ISpinResponse, and each transition created below is built for that same
    /// TResponse.
    /// </summary>
    public class Game118GameStateMachine<TResponse> : ReelEngine.GameStateMachine.GameStateMachine<TResponse> where TResponse : ReelEngine.NetAPI.ISpinResponse
    {
        /// <summary>
        /// All dependencies are passed straight to the base constructor, with null for its last
        /// parameter.
        /// </summary>
        public Game118GameStateMachine(Pulse.ServiceContainer container, Pulse.Game game,
            Pulse.IFramePulse pulse, ReelEngine.NetAPI.IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor, null)
        { }

        /// <summary>
        /// Each CreateTransition call takes a source state, a target state and a lambda that
        /// receives two arguments (named s or t, and r) and returns the transition object, always
        /// built with RootState.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Both Idle and RegularSpins enter BeginFreeSpins through the same
            // StopToBeginCustomFreeSpins type.
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            // Init has four outgoing transitions: Scatter, Idle, Bonus and FreeSpinsCompletion.
            // FreeSpinsCompletion then resumes into FreeSpinsRecovery, which continues to
            // Accelerate or Bonus further below.
            CreateTransition(Init, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new Game118InitToFreeSpinsRecovery<TResponse>(s, RootState, r, true));
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            CreateTransition(Idle, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));

            // The spin pipeline begins here. Respins, Idle, RegularSpins, FreeSpins,
            // FreeSpinsRecovery and AutoSpins all feed Accelerate. Accelerate reaches
            // WaitAccelerationComplete either directly or through WaitRequest, and from there goes
            // on through VerifyBalance and Stopping to Stop.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // This is the only transition in the machine that is also given _container, in
            // addition to the two lambda arguments and RootState.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stopping can reach Stop directly or go through ImmediatelyStop first, so both paths
            // end in Stop.
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

            // Stop has several targets: BeginBonus here, Animation above, ShortWinLines twice, and
            // Respin further below.
            CreateTransition(Stop, BeginBonus, (s, r) => new Game118StopToBeginCollectBonus<TResponse>(s, RootState, r, false));
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // GetService runs inside the lambda body, so ISpinParams is looked up each time the
            // factory is invoked, not when the transition is registered. The same holds for every
            // ISpinParams lambda in this method.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,
                _container.GetService<ISpinParams>()));
            // Animation to ShortWinLines is registered three times, with StopToAutoSpin,
            // StopToFreeSpins and StopToBeginFreeSpin. Which of these applies is decided by
            // CreateTransition and the transition types, not by this method.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r,
                _container.GetService<ISpinParams>()));
            // From ShortWinLines, play can return to regular spins, start or continue free spins,
            // or start auto spins. Respin is also reachable through BeginRespin, registered
            // further below.
            CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,
                _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new StopToEndFreeSpinWithCustomChecks<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // Bonus chain: BeginBonus reposts into Bonus, which reposts into EndBonus. EndBonus
            // then leads to regular spins, auto spins, or back to Animation.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,
                _container.GetService<ISpinParams>()));
            // Routing EndBonus back to Animation sends control through Animation's outgoing
            // transitions again.
            CreateTransition(EndBonus, Animation,
                (s, r) => new Game118EndBonusToNormalMode<TResponse>(s, RootState, r, false));

            // End of free spins: the popup can lead to a gamble, or to the re-buy popup. The
            // re-buy popup resumes regular play or starts auto or free spins.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,
                _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            // BeginFreeSpins reaches FreeSpins either directly or through BeginFreeSpinsPopup.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpins, FreeSpins, (t, r) => new Game118BeginFreeSpinsToFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            // Gamble starts from RegularSpins here and from EndFreeSpinsPopup above. It ends in
            // Scatter or in RegularSpins.
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Scatter chain: BeginScatter and Scatter repost down to EndScatter, which has five
            // targets: bonus, regular, auto or free spins, or the end of free spins.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,
                _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // Stop to ShortWinLines is registered again at the next lines with
            // StopToShiftingCollapse. ShortWinLines to BeginRespin, followed by BeginRespin to
            // Accelerate, loops a respin back into the spin pipeline.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            // Free-spins recovery can go into Bonus through the same InitToBonusRecovery type used
            // for Init to Bonus.
            CreateTransition(FreeSpinsRecovery, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
        }
    }
}
