/*
 * Defines the slot state machine for one game by subclassing a shared extended state machine and
 * supplying its own transition table. The constructor only forwards its dependencies to the base
 * class, and the single override, CreateTransitions, registers edges between states that the base
 * class already exposes. Each edge is given as a source state, a target state and a lambda that
 * builds the transition object from its two arguments plus RootState. A spin runs from Idle or
 * RegularSpins through acceleration, the server wait, balance check and stopping, into Animation
 * and the win-line states, and from there into free spins, bonus, scatter, collapse or respin
 * branches before returning to a spin mode.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using ReelEngine;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    /// <summary>
    /// TResponse is constrained to ISpinResponse, so every transition built here is typed to the
    /// same response kind as the response provider passed to the constructor.
    /// </summary>
    public class Game166ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// nameof yields the literal "ExtraWinLines", so the constant keeps matching the field's
        /// name if the field is renamed.
        /// </summary>
        public const string ExtraWinLinesState = nameof(ExtraWinLines);
        public ResponseState ExtraWinLines;

        /// <summary>
        /// All six arguments, including shortWinLinesGroupNames, are forwarded unchanged to the
        /// base constructor; this class adds no construction logic of its own.
        /// </summary>
        public Game166ExtendedGameStateMachine(
            ServiceContainer container,
            Pulse.Game game,
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            reelengine.pcl.src.ReelNetApi.IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        /// <summary>
        /// Every edge registered here is a call to the inherited CreateTransition. The lambdas are
        /// stored and run later, so any service lookup inside a lambda body happens when the
        /// transition object is built, not while this table is filled.
        /// </summary>
        protected override void CreateTransitions()
        {
            //IDLE
            CreateTransition(Init, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            // Init to FreeSpinsCompletion is registered twice, once here and again with the
            // Game147 recovery class below, so this pair has two transition classes.
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Init, BonusRecovery, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            // The Game147 recovery transition takes an extra true argument that no other
            // transition in this table receives.
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new Game147InitToFreeSpinsRecovery<TResponse>(s, RootState, r, true));
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            // Idle reaches Accelerate through SpinTransition, the same class used for RegularSpins
            // to Accelerate, so a first spin and later spins start the same way.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            // BeginRespin re-enters Accelerate, so a respin repeats the full spin pipeline from
            // acceleration through Stop.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // Accelerate has two outgoing edges: one goes straight to WaitAccelerationComplete,
            // and the other passes through WaitRequest first.
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // This is the only transition in the table that is given _container as its first
            // argument, ahead of the two lambda arguments.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stopping branches to either ImmediatelyStop or Stop. Both branches reach Stop, and
            // Stop leads on to Animation.
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation,
                (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // From here down to the free-spin end, seven different transition classes share the
            // Animation to ShortWinLines pair. Only the Game166 special-condition class receives
            // _specialGroupNames, a field inherited from the base class.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game166SpecConditionStopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // ISpinParams is fetched from the container inside the lambda, so it is looked up each
            // time this transition is constructed rather than captured once when the table is
            // built.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));

            // EndShortWinLines is the fan-out point after win lines are shown. It leads to regular
            // spins, auto spins, free spins, bonus or scatter, each through its own transition
            // class.
            CreateTransition(ShortWinLines, EndShortWinLines, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // The end-free-spins and begin-bonus edges out of EndShortWinLines reuse Game122
            // transition classes. The other exits in this group use the shared StopTo classes.
            CreateTransition(EndShortWinLines, EndFreeSpins, (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));


            // The bonus runs as a linear BeginBonus, Bonus, EndBonus chain. The game then leaves
            // EndBonus toward one of six destinations, each through a Bonus-specific or auto-spin
            // transition.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));

            // When free spins end, EndFreeSpinsPopup leads either to StartGamble or to
            // ReBuyFreeSpinsPopup. From the rebuy popup the game can return to regular spins, auto
            // spins, new free spins or short win lines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));

            // The rebuy popup can also go back to ShortWinLines through a Game122 class, and from
            // there the normal EndShortWinLines exits apply again.
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));


            // Entering free spins always passes through BeginFreeSpinsPopup before FreeSpins, and
            // FreeSpins then feeds Accelerate like the other spin modes.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

            // RegularSpins can either start a new spin or enter StartGamble, and StartGamble comes
            // back to either Scatter or RegularSpins.
            CreateTransition(RegularSpins, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));


            // FreeSpins, FreeSpinsRecovery and AutoSpins each connect to Accelerate with
            // RepostEventTransition rather than SpinTransition.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Recovered free spins can branch into BonusRecovery, which connects to Bonus through
            // the same InitToBonusRecovery class.
            CreateTransition(FreeSpinsRecovery, BonusRecovery, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));


            // The scatter runs as a linear BeginScatter, Scatter, EndScatter chain. EndScatter
            // then fans out like EndBonus, but can also lead into BeginBonus.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            // The begin-free-spins exit after a scatter uses the game's own
            // Game166ScatterToBeginFsTransition. Every other scatter exit uses shared classes.
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new Game166ScatterToBeginFsTransition<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            #region DOUBLE WIN LINES

            // Stop to ShortWinLines is registered here with the respin class and again below with
            // the shifting-collapse class, and ShortWinLines can lead into both BeginRespin and
            // BeginCollapseState.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // A collapse runs as BeginCollapseState, CollapseState, EndCollapseState, with
            // RepostEventTransition on the two inner edges.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            CreateTransition(BonusRecovery, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));

            // EndCollapseState to Animation carries six transition classes, matching the six
            // Respin to Animation edges below. These are the free-spin, regular, end-free-spin,
            // bonus and scatter variants.
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // EndCollapseState can go back to BeginCollapseState, so successive collapses loop
            // through the three collapse states until one of the other EndCollapseState exits is
            // taken.
            CreateTransition(EndCollapseState, BeginCollapseState, (s, r) => new EndCollapseToBeginCollapse<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            // Respin has the same set of exits as EndCollapseState: free spins, Animation and
            // Final, plus a loop back into BeginRespin.
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Going from Respin back to BeginRespin leads into Accelerate again, which forms the
            // respin loop.
            CreateTransition(Respin, BeginRespin, (s, r) => new RespinToBeginRespinTransition<TResponse>(s, RootState, r));


            #endregion


            // The custom registrations run only after every edge above has been added, so anything
            // they register comes after this game's own table.
            RegisterCustomStateMachineTransitions();
        }
    }
}
