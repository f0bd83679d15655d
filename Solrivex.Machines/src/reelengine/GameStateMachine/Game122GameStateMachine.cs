/*
 * Builds the state graph for one slot game by subclassing the shared generic state machine and
 * overriding only how its transitions are set up. The constructor passes all its dependencies to
 * the base class unchanged. CreateTransitions registers each edge as a source state, a target
 * state and a factory lambda that builds the transition object from its two arguments plus
 * RootState. A spin starts from Idle or RegularSpins and runs through Accelerate, the request and
 * acceleration waits, the balance check, stopping and Animation. From there it branches to short
 * win lines, bonus, scatter, free spins, respin or collapse, which lead back to a spin state or to
 * Final.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128;
using MetroLog;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src;
using reelengine.pcl.src.ReelNetApi;
using reelengine.pcl.src.GameStateMachine.States;

namespace ReelEngine.GameStateMachine
{
    /// <summary>
    /// Generic over the spin response type, so every transition built here is closed over the same
    /// TResponse that the base machine and the response provider use.
    /// </summary>
    public class Game122GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Adds no state of its own: the container, game, pulse, response provider, connection
        /// monitor and short win line group names all go straight to the base constructor.
        /// </summary>
        public Game122GameStateMachine(
            ServiceContainer container,
            Game game,
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        { }

        /// <summary>
        /// Create transitions between the states of the SM
        /// </summary>
        protected override void CreateTransitions()
        {
            // Each factory is a lambda, so its transition object is built only when the base class
            // invokes it, not when CreateTransition is called here. The edges leaving Init use the
            // recovery-named types, while the Idle edges below use the ordinary ones.
            CreateTransition(Init, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            // FreeSpinsCompletion is reached only from Init here, and its one exit is
            // FreeSpinsRecovery, which feeds Accelerate further down.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Init, Bonus, (s, r) =>
                new InitToBonusRecovery<TResponse>(s, RootState, r));
            CreateTransition(Idle, Bonus, (s, r) =>
                new IdleToBonus<TResponse>(s, RootState, r));
            // Idle and RegularSpins start a spin through SpinTransition, while FreeSpins,
            // FreeSpinsRecovery and AutoSpins reach Accelerate through RepostEventTransition
            // instead.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            // BeginRespin is fed from ShortWinLines and from Respin below, so this edge closes the
            // respin loop back into a new acceleration.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));

            // Accelerate has two exits, WaitRequest and a direct edge to WaitAccelerationComplete,
            // and both paths meet at WaitAccelerationComplete before the balance check.
            CreateTransition(Accelerate, WaitRequest,
                (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));

            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) =>
                new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));

            // This is the only transition in the method that receives the service container itself
            // rather than a service already resolved from it.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) =>
                new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            // From VerifyBalance to Stop the chain is linear except for the ImmediatelyStop
            // detour, which rejoins at Stop; Stop also has respin and collapse exits registered
            // further down.
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // This is Animation's only direct exit to a spin state; its other outcomes go through
            // ShortWinLines or Final.
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));

            // The Animation to ShortWinLines pair is registered seven times, and only the
            // transition type differs between them. This method does not choose among them. This
            // one is also the only edge given _specialGroupNames.
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new Game128StopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));

            // GetService runs inside the lambda, so ISpinParams is looked up each time the factory
            // is invoked; every StopToAutoSpin and ShortToRegular edge follows the same pattern.
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));

            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));

            // ShortWinLines is the main dispatch point after a round. It can lead to regular, auto
            // or free spins, the free spin begin and end states, bonus, scatter, BeginRespin and
            // BeginCollapseState.
            CreateTransition(ShortWinLines, RegularSpins,
                (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // Ending free spins and beginning a bonus from ShortWinLines use Game122-specific
            // types, while EndBonus and EndScatter reach the same targets through generic ones.
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));

            // Final is reached only from Animation, EndCollapseState and Respin.
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // A bonus passes through BeginBonus, Bonus and EndBonus. EndBonus then dispatches to
            // regular, auto or free spins, the free spin begin and end states, or BeginScatter,
            // much like ShortWinLines.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));

            // After the end-of-free-spins popup, play goes either to StartGamble or to
            // ReBuyFreeSpinsPopup.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

            // ReBuyFreeSpinsPopup exits to regular, auto or new free spins, or to ShortWinLines
            // through a Game122-specific transition.
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            // On the BeginFreeSpins path, BeginFreeSpinsPopup comes before FreeSpins; other edges,
            // such as those from ShortWinLines, EndBonus and EndScatter, enter FreeSpins directly.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

            // RegularSpins either starts the next spin or enters the gamble, and StartGamble ends
            // in Scatter or returns to RegularSpins.
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // A scatter passes through BeginScatter, Scatter and EndScatter. EndScatter can chain
            // into BeginBonus as well as into the spin and free spin states.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stop to ShortWinLines is registered twice, here with a respin-named type and again
            // below with a shifting-collapse type. The respin-named type is also reused for
            // ShortWinLines to BeginRespin.
            CreateTransition(Stop, ShortWinLines,
                (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin,
                (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));

            // Respin is entered only from Stop, and its exits are listed together at the end of
            // the method.
            CreateTransition(Stop, Respin,
                (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));

            // A collapse passes through BeginCollapseState, CollapseState and EndCollapseState,
            // and EndCollapseState can loop back to BeginCollapseState below.
            CreateTransition(Stop, BeginCollapseState,
                (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));


            CreateTransition(Stop, ShortWinLines,
                (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));

            CreateTransition(ShortWinLines, BeginCollapseState,
                (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));

            // EndCollapseState's exits match Respin's below: BeginFreeSpins, six Animation edges
            // and Final, plus its own loop back to BeginCollapseState and an edge to
            // ShortWinLines.
            CreateTransition(EndCollapseState, BeginFreeSpins,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            
            // StopToBeginFreeSpin is used both here and on the BeginFreeSpins edge above, so one
            // type is built for two different targets.
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));

            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // This edge lets EndCollapseState start another collapse instead of moving on to
            // Animation, Final or ShortWinLines.
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) =>
                new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));

            CreateTransition(EndCollapseState, ShortWinLines, (t, r) =>
                new StopToShiftingCollapse<TResponse>(t, RootState, r));

            // Respin uses the same StopTo types as EndCollapseState, with BeginRespin in place of
            // the collapse loop.
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
            // Idle and RegularSpins can also go straight to BeginFreeSpins, using the same custom
            // type that the ShortWinLines and ReBuyFreeSpinsPopup edges use.
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
        }
    }
}
