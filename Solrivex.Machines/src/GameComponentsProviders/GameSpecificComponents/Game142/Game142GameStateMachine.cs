/*
 * Builds the state graph for one slot game: it keeps the base machine's response states, adds an
 * EndShortWinLines state, and registers allowed moves between states, each paired with the
 * transition class that performs it. A typical round goes from Idle or RegularSpins into
 * Accelerate, waits for the request and for acceleration, verifies the balance, stops, animates,
 * and then branches into short win lines, bonus, scatter, free spins, gamble, respin or collapse.
 * Each transition object comes from a factory lambda, so any service lookup inside a lambda
 * happens when that factory is called. EndShortWinLines stays null until the response-state
 * override runs, so the transitions that name it depend on that override having been called first.
 */
using System.Collections.Generic;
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
using reelengine.pcl.src.GameStateMachine;

using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142
{
    /// <summary>
    /// Generic over the spin response type, which is constrained to ISpinResponse and passed
    /// through to every transition built below.
    /// </summary>
    public class Game142GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Name given to CreateState for the extra state; other code can use it to refer to that
        /// state by name.
        /// </summary>
        public const string EndShortWinLinesState = "EndShortWinLines";

        /// <summary>
        /// Filled in by the response-state override. It receives the short-win-lines flow and
        /// dispatches it to the follow-up play modes.
        /// </summary>
        public ResponseState        EndShortWinLines;

        /// <summary>
        /// Adds no setup of its own; every dependency, including the short win line group names, is
        /// forwarded unchanged to the base constructor.
        /// </summary>
        public Game142GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames) : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        /// <summary>
        /// Runs the base implementation first, so the inherited states already exist when the extra
        /// state is added.
        /// </summary>
        protected override void СreateResponseStates()
        {
            base.СreateResponseStates();
            // Must run before CreateTransitions uses EndShortWinLines, or those registrations
            // would receive a null state.
            EndShortWinLines         = CreateState(EndShortWinLinesState);
        }

        /// <summary>
        /// Does not call base.CreateTransitions, so none of the base implementation of this method
        /// runs and the table below is this machine's own. Several pairs of states are registered
        /// more than once with different transition classes.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Recovery entries from Init, covering resuming into scatter, idle, free spins or
            // bonus.
            CreateTransition(Init, Scatter, (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            CreateTransition(Init, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            // Recovery continues from FreeSpinsCompletion into FreeSpinsRecovery through a
            // ResumeTransition.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse> (s, RootState, r));
            CreateTransition(Init, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));

            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));

            // Spin start. The same SpinTransition class is also used from RegularSpins, and
            // FreeSpins and AutoSpins reach Accelerate through RepostEventTransition.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            // Closes the respin loop: BeginRespin, which is entered from ShortWinLines or from
            // Respin, goes back into Accelerate.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // Accelerate has two exits. This one waits on the request, and the next two lines let
            // WaitRequest or Accelerate itself move on to WaitAccelerationComplete.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new ReelEngine.GameStateMachine.Transitions.Infra.WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));

            // One of the few transitions that also receives the service container, alongside the
            // ones that look up ISpinParams.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));

            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // From Stopping the machine either goes through ImmediatelyStop or straight to Stop.
            // Both paths end in Stop.
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // From Stop, the plain path to win animation is a RepostEventTransition.
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

            // Animation goes straight to RegularSpins with StopToRegularSpin. The Game128 variant
            // below takes _specialGroupNames and routes through ShortWinLines instead.
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));

            // Seven transition classes share the Animation to ShortWinLines pair, so they differ
            // only in the class the factory builds: regular spin, bonus, scatter, auto spin and
            // three custom free-spin cases.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game128StopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // ISpinParams is fetched from the container inside the lambda, at the time the factory
            // is called.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));

            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));

            // ShortWinLines reaches the added EndShortWinLines state. From there, seven separate
            // targets are registered, one per follow-up mode.
            CreateTransition(ShortWinLines, EndShortWinLines, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // These two exits use the Game122 classes. The matching exits from EndBonus use the
            // Bonus-prefixed classes.
            CreateTransition(EndShortWinLines, EndFreeSpins, (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));

            // Animation may also end in Final. EndCollapseState and Respin register the same kind
            // of exit.
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // The bonus block runs BeginBonus, Bonus and EndBonus, then fans out to regular, auto,
            // free-spin or scatter states.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));

            // After free spins end, the popup can lead to gamble or to the re-buy popup. The
            // re-buy popup leads back to spins, starts free spins again, or goes to short win
            // lines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t,r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));

            // Only this transition leaves the re-buy popup for ShortWinLines.
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));

            // Free spins begin through a popup state, which then resumes into FreeSpins.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

            // From RegularSpins a player can spin again or start a gamble. A gamble returns to
            // RegularSpins or goes to Scatter.
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));

            // FreeSpins and FreeSpinsRecovery both re-enter the spin cycle at Accelerate.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // The scatter block follows the same Begin, main and End pattern as bonus. EndScatter
            // can also go to BeginBonus.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));


            // The same StopToBeginRespinTransition class handles both Stop to ShortWinLines and
            // ShortWinLines to BeginRespin, which gives the respin path two steps.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));

            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));

            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));

            // Cascade loop: BeginCollapseState, CollapseState and EndCollapseState, which can loop
            // back to BeginCollapseState.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));

            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // StopToShiftingCollapse is registered for three pairs: Stop to ShortWinLines,
            // ShortWinLines to BeginCollapseState, and EndCollapseState to ShortWinLines.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));

            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));

            // EndCollapseState uses StopToBeginFreeSpin for two targets, BeginFreeSpins and
            // Animation. Five more classes share the Animation target.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // Re-enters the collapse sequence for another cascade step, instead of leaving it.
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));

            // Respin's exits mirror EndCollapseState's set, target for target and class for class,
            // except that the return loop goes to BeginRespin.
            CreateTransition(Respin, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToRegularSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToEndFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToBeginBonus<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToBeginScatter<TResponse>(t, RootState, r));
            CreateTransition(Respin, Final, (t, r) => new StopToFinal<TResponse>(t, RootState, r));

            // Sends a finished respin back to BeginRespin, which goes on to Accelerate for the
            // next respin.
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
        }
    }
}
