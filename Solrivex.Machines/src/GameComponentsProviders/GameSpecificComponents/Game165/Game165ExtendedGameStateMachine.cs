/*
 * Extends the shared extended slot state machine with one more response state, ExtraWinLines, and
 * defines the whole transition table for this game. The table puts ExtraWinLines as a second stage
 * between ShortWinLines and EndShortWinLines, so a spin's win display can pass through it before
 * play continues. The constructor only forwards its arguments to the base class.
 * СreateResponseStates adds the extra state to the base set, and CreateTransitions then wires
 * every state pair, including the new one. CreateTransitions reads the ExtraWinLines field, so it
 * expects СreateResponseStates to have run first.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    /// <summary>
    /// Used in some games for spec look of win animations in regular state.
    /// </summary>
    public class Game165ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// nameof gives the literal "ExtraWinLines", so the key passed to CreateState follows the
        /// field if the field is renamed.
        /// </summary>
        public const string ExtraWinLinesState = nameof(ExtraWinLines);

        /// <summary>
        /// Stays null until СreateResponseStates assigns it, and it is used as both the target and
        /// the source of transitions in CreateTransitions.
        /// </summary>
        public ResponseState ExtraWinLines;


        /// <summary>
        /// No extra setup happens here; shortWinLinesGroupNames and the service container go
        /// straight to the base constructor.
        /// </summary>
        public Game165ExtendedGameStateMachine(
            ServiceContainer container,
            Game game,
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        /// <summary>
        /// Keeps every response state the base creates and adds ExtraWinLines on top of them.
        /// </summary>
        protected override void СreateResponseStates()
        {
            // The base states must exist before the extra one is added, because the transition
            // table mixes both kinds.
            base.СreateResponseStates();
            // The returned state is stored in the field so that CreateTransitions can refer to it
            // by reference rather than by name.
            ExtraWinLines = CreateState(ExtraWinLinesState);
        }

        /// <summary>
        /// Each call links a source state to a target state and passes a lambda that builds the
        /// transition object. The lambda receives two values from CreateTransition and always adds
        /// RootState. The table starts from startup and recovery paths, moves through the spin
        /// cycle, and then covers win display, bonus, free spins, scatter, collapse and respin
        /// exits.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Startup may land in scatter, idle, free-spins completion or bonus recovery,
            // depending on which transition's condition applies.
            CreateTransition(Init, Scatter, (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            CreateTransition(Init, Idle, (t, r) => new InitToIdle<TResponse>(t, RootState, r));
            // Init to FreeSpinsCompletion is registered twice, once here and once with the Game147
            // recovery transition below. After completion, ResumeTransition moves on to
            // FreeSpinsRecovery.
            CreateTransition(Init, FreeSpinsCompletion, (t, r) => new InitToCustomFreeSpinsRecovery<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(Init, BonusRecovery, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            // Reuses the Game147 recovery transition and passes it the flag true.
            CreateTransition(Init, FreeSpinsCompletion, (t, r) => new Game147InitToFreeSpinsRecovery<TResponse>(t, RootState, r, true)
            );
            // Idle is the starting point for a bonus, an ordinary spin (Accelerate) or the start
            // of free spins.
            CreateTransition(Idle, Bonus, (t, r) => new IdleToBonus<TResponse>(t, RootState, r));
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // During acceleration the machine either waits for the request or goes straight to
            // waiting for acceleration to complete.
            CreateTransition(
                Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // In this table, only this transition receives the whole service container rather than
            // one resolved service.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            // After balance verification, the stop sequence runs. It either passes through
            // ImmediatelyStop or goes directly to Stop, and both paths end at Stop.
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));            
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // Stop always reposts into Animation, which then chooses what follows the reels.
            CreateTransition(
                Stop,
                Animation,
                (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // Animation can go straight to RegularSpins. Most other outcomes go through
            // ShortWinLines first, and each follow-up (bonus, scatter, auto spin, free-spin start,
            // continuation or end) has its own transition class.
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // This transition receives the base class's _specialGroupNames list.
            CreateTransition(Animation, ShortWinLines, (s, r) => new SpecConditionStopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // ISpinParams is resolved inside the lambda, so the lookup runs when the factory is
            // invoked, not when the table is built.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // ShortWinLines either ends directly or first hands over to ExtraWinLines through the
            // game-specific Game165 transition.
            CreateTransition(ShortWinLines, EndShortWinLines, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ShortWinLines, ExtraWinLines, (t, r) => new Game165WinlinesToExtraWinlines<TResponse>(t, RootState, r));
            // Both branches join at EndShortWinLines, so any exit after the win display is reached
            // the same way whether or not ExtraWinLines ran.
            CreateTransition(ExtraWinLines, EndShortWinLines, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // From EndShortWinLines the machine returns to regular or auto spins, or moves on to a
            // free-spin, bonus or scatter phase.
            CreateTransition(EndShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // The end of free spins and the start of a bonus reuse transition classes whose names
            // carry the Game122 prefix.
            CreateTransition(EndShortWinLines, EndFreeSpins, (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r)
            );
            CreateTransition(EndShortWinLines, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r)
            );
            CreateTransition(EndShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // Animation can also finish the round in Final.
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // The bonus runs BeginBonus, then Bonus, then EndBonus. EndBonus then chooses among
            // regular spins, auto spins, free spins and scatter.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(EndBonus, RegularSpins, (t, r) => new BonusToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (t, r) => new BonusToCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (t, r) => new BonusToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (t, r) => new BonusToEndCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (t, r) => new BonusToBeginScatter<TResponse>(t, RootState, r));

            // After the end-of-free-spins popup, play goes either to the gamble step or to a
            // re-buy popup. The re-buy popup may resume regular or auto play, start free spins
            // again, or return to ShortWinLines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            
            // Starting free spins always passes through BeginFreeSpinsPopup before reaching
            // FreeSpins.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            // Each spin source (regular, free, recovered free and auto spins) leads into
            // Accelerate. Regular spins can also open the gamble step.
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            // The gamble step leads either into Scatter or back to RegularSpins.
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Recovered free spins can also lead into bonus recovery.
            CreateTransition(FreeSpinsRecovery, BonusRecovery, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            // The scatter runs BeginScatter, then Scatter, then EndScatter. EndScatter then
            // branches much like EndBonus, but it can also begin a bonus.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (t, r) => new ScatterToBonus<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (t, r) => new ScatterToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (t, r) => new ScatterToCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (t, r) => new ScatterToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (t, r) => new ScatterToEndCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Respin entries: Stop can go to ShortWinLines or to Respin, and ShortWinLines can
            // hand over to BeginRespin. Both Stop-to-ShortWinLines and
            // ShortWinLines-to-BeginRespin use the same transition class.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // The collapse sequence runs BeginCollapseState, then CollapseState, then
            // EndCollapseState. Stop and ShortWinLines can both lead into it through the
            // shifting-collapse transition.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Bonus recovery continues into the live Bonus state.
            CreateTransition(BonusRecovery, Bonus, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            // EndCollapseState chooses what follows a collapse. It can begin free spins, go to
            // Animation through several transition classes, go to Final, return to ShortWinLines,
            // or start another collapse through EndCollapseToBeginCollapse.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));

            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin mirrors the collapse exits. It can go to BeginFreeSpins, to Animation through
            // the same set of transition classes, or to Final.
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));

            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));

            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // A respin can lead into another respin through BeginRespin.
            CreateTransition(Respin, BeginRespin, (s, r) => new RespinToBeginRespinTransition<TResponse>(s, RootState, r));


            // The custom transitions are registered after the table is complete.
            RegisterCustomStateMachineTransitions();
        }
    }
}
