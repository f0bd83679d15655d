/*
 * Builds the spin-flow state machine for this slot game on top of the shared GameStateMachine
 * base. The base constructor is given the container, game, pulse, response provider, connection
 * monitor and short-win-line group names, and its standard states (Idle, Accelerate, Stop,
 * Animation, ShortWinLines and others) are used here. СreateResponseStates adds one extra state,
 * EndShortWinLines. CreateTransitions then wires the whole graph, from init and recovery through
 * spinning, stopping, short win lines, respins, collapses, bonus, scatter, free spins and gamble.
 * Each transition is made by a factory lambda that builds a concrete transition object, so the
 * class only says which transition class guards each edge.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    /// <summary>
    /// TResponse is the spin response type the transitions read; the ISpinResponse constraint lets
    /// it flow into the base machine and every transition class built below.
    /// </summary>
    public class Game147GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Name handed to CreateState for the extra state. Kept public and constant so other code
        /// can refer to the state by the same string.
        /// </summary>
        public const string EndShortWinLinesState = "EndShortWinLines";

        /// <summary>
        /// Holds the state created in СreateResponseStates; it is null until that method runs, and
        /// CreateTransitions uses it as both a source and a target.
        /// </summary>
        public ResponseState EndShortWinLines;

        /// <summary>
        /// Adds no setup of its own; every argument, including the short-win-line group names, goes
        /// unchanged to the base constructor.
        /// </summary>
        public Game147GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames) : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        protected override void СreateResponseStates()
        {
            // The base states are created first so the added state joins the set the base has
            // already built rather than replacing it.
            base.СreateResponseStates();
            // Must run before CreateTransitions builds its table, because the edges into and out
            // of EndShortWinLines read this field; if it were still null they would point at no
            // state.
            EndShortWinLines = CreateState(EndShortWinLinesState);
        }
        
        protected override void CreateTransitions()
        {
            // Does not call base.CreateTransitions, so only the edges listed here are added by
            // this override. Each factory passes its two arguments straight to a transition
            // constructor together with RootState. Several edges below share a source and target
            // and differ only in the transition class.
            CreateTransition(Init, InitCompleted, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(InitCompleted, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            // The extra true argument is a constructor flag of this game's free-spins recovery
            // transition. Recovery enters FreeSpinsCompletion first and reaches FreeSpinsRecovery
            // from there through a ResumeTransition.
            CreateTransition(InitCompleted, FreeSpinsCompletion, (s, r) => new Game147InitToFreeSpinsRecovery<TResponse>(s, RootState, r, true));
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // The only transition here that also takes the service container itself, passed in
            // before the two factory arguments.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // Nine edges lead from Animation to ShortWinLines, each with its own transition class.
            // The dictionary passed to Game147SpecGroupCheckTransition maps a group name to an
            // array of values, with null where no values are listed; here it holds only
            // "MysteryBonusSymbols".
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game147SpecGroupCheckTransition<TResponse>(s, RootState, r, new Dictionary<string, string[]>() { { "MysteryBonusSymbols", null } }));
            // Reuses another game's transition class and gives it _specialGroupNames, a field set
            // up by the base class.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game128StopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // GetService<ISpinParams>() sits inside the lambda, so the container is asked for the
            // service each time the factory runs, not when CreateTransitions runs. The same holds
            // for every factory below that resolves ISpinParams.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // Same check class as the first Animation edge, but keyed on the "OpenedLetter" group.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game147SpecGroupCheckTransition<TResponse>(s, RootState, r, new Dictionary<string, string[]>() { { "OpenedLetter", null } }));
            // Short win lines always pass through EndShortWinLines before the next phase; the
            // edges below fan out from it to regular spins, auto spins, free-spin states, bonus
            // and scatter.
            CreateTransition(ShortWinLines, EndShortWinLines, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // End of free spins and the start of a bonus after short win lines use classes from
            // another game, unlike the same targets reached from EndBonus or EndScatter.
            CreateTransition(EndShortWinLines, EndFreeSpins, (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
            // A finished bonus can go back to Animation through the mystery-bonus group check.
            CreateTransition(EndBonus, Animation, (s, r) => new Game147SpecGroupCheckTransition<TResponse>(s, RootState, r, new Dictionary<string, string[]>() { { "MysteryBonusSymbols", null } }));
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            // Two entries: "MysteryBonusSymbols" with no values, and "Prize" limited to the value
            // "ExtraFG". The same pair is used for the Stop to BeginFreeSpins edge further down.
            CreateTransition(BeginFreeSpinsPopup, BeginBonus, (t, r) => new Game147SpecGroupCheckTransition<TResponse>(t, RootState, r, new Dictionary<string, string[]>() { { "MysteryBonusSymbols", null }, {"Prize", new []{"ExtraFG"}} }));
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // FreeSpins, FreeSpinsRecovery and AutoSpins all go on to Accelerate through
            // RepostEventTransition rather than SpinTransition, which only Idle and RegularSpins
            // use.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, BonusRecovery, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            // InitToBonusRecovery is used for this edge as well as for init and free-spins
            // recovery.
            CreateTransition(BonusRecovery, Bonus, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Respin flow: Stop goes to ShortWinLines, and ShortWinLines goes on to BeginRespin,
            // both through StopToBeginRespinTransition; BeginRespin then goes to Accelerate
            // through its own transition.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            // A direct Stop to Respin edge exists alongside the path through short win lines.
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Collapse flow follows the respin pattern: StopToShiftingCollapse guards both Stop to
            // ShortWinLines and ShortWinLines to BeginCollapseState.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Stop can jump straight to BeginBonus or BeginFreeSpins through the group check,
            // skipping Animation.
            CreateTransition(Stop, BeginBonus, (s, r) => new Game147SpecGroupCheckTransition<TResponse>(s, RootState, r, new Dictionary<string, string[]>() { { "MysteryBonusSymbols", null } }));
            CreateTransition(Stop, BeginFreeSpins, (s, r) => new Game147SpecGroupCheckTransition<TResponse>(s, RootState, r, new Dictionary<string, string[]>() { { "MysteryBonusSymbols", null }, {"Prize", new []{"ExtraFG"}} }));
            // StopToBeginFreeSpin guards two edges, one straight to BeginFreeSpins and one to
            // Animation.
            CreateTransition(EndCollapseState, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, Animation, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            // These Animation edges share a target; the transition classes differ by the next
            // phase each one handles (regular spin, free spins, end of free spins, bonus,
            // scatter).
            CreateTransition(EndCollapseState, Animation, (t, r) => new StopToRegularSpin<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, Animation, (t, r) => new StopToFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, Animation, (t, r) => new StopToEndFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, Animation, (t, r) => new StopToBeginBonus<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, Animation, (t, r) => new StopToBeginScatter<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, Final, (t, r) => new StopToFinal<TResponse>(t, RootState, r));
            // A finished collapse can start another collapse, so a spin may chain several
            // collapses before it leaves EndCollapseState.
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            // StopToShiftingCollapse can also send a finished collapse to short win lines, which
            // may in turn lead back to BeginCollapseState.
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin edges mirror the EndCollapseState edges above: the same transition classes
            // lead to BeginFreeSpins, Animation and Final.
            CreateTransition(Respin, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToRegularSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToEndFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToBeginBonus<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (t, r) => new StopToBeginScatter<TResponse>(t, RootState, r));
            CreateTransition(Respin, Final, (t, r) => new StopToFinal<TResponse>(t, RootState, r));
            // A finished respin can start another respin through BeginRespin, so respins may
            // repeat before the spin moves on.
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
        }
    }
}
