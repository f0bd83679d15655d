/*
 * Wires a slot game's state machine by registering, for each allowed pair of states, a factory
 * that builds the transition object for that move. Game137GameStateMachine adds nothing but this
 * table: its constructor forwards every dependency to the base machine, and CreateTransitions
 * overrides the base hook to list the edges. Each factory receives its two lambda parameters and
 * the RootState shared by the whole machine, and some also get the service container, spin
 * parameters or special win-line group names. A spin runs from Accelerate through request,
 * acceleration, balance check and stopping to Animation, then branches to regular play, short win
 * lines, bonus, scatter, free spins, collapse or respin states.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    public class Game137GameStateMachine<TResponse> : ReelEngine.GameStateMachine.GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// The constructor does no work of its own; shortWinLinesGroupNames goes to the base with
        /// the rest, and the table below reads no constructor argument directly, only base members
        /// such as _container, RootState and _specialGroupNames.
        /// </summary>
        public Game137GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        protected override void CreateTransitions()
        {
            // Init has four exits in this table: Scatter, Idle, FreeSpinsCompletion and Bonus,
            // each built by its own Init-prefixed transition class.
            CreateTransition(Init, Scatter, (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            CreateTransition(Init, Idle, (t, r) => new InitToIdle<TResponse>(t, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (t, r) => new InitToCustomFreeSpinsRecovery<TResponse>(t, RootState, r));
            // FreeSpinsCompletion leads only to FreeSpinsRecovery, which in turn leads only to
            // Accelerate, giving the path Init, FreeSpinsCompletion, FreeSpinsRecovery,
            // Accelerate.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
        
            CreateTransition(Init, Bonus, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            CreateTransition(Idle, Bonus, (t, r) => new IdleToBonus<TResponse>(t, RootState, r));
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            // StopToBeginCustomFreeSpins is reused for several sources into BeginFreeSpins: Idle,
            // RegularSpins and ReBuyFreeSpinsPopup.
            CreateTransition(Idle, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // BeginRespin's only exit is Accelerate, so a respin re-enters the normal spin
            // pipeline; BeginRespin is reached from ShortWinLines or from Respin.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
        
            // Accelerate has two exits: to WaitRequest, which then leads on to
            // WaitAccelerationComplete, or straight to WaitAccelerationComplete; both paths meet
            // there before VerifyBalance.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // This factory is the only one that hands the service container itself to its
            // transition rather than a single service resolved from it.
            CreateTransition(WaitAccelerationComplete, VerifyBalance,
                (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // From Stopping the machine reaches Stop either directly or by way of ImmediatelyStop,
            // which uses StopTransition for the first hop.
            CreateTransition(Stopping, ImmediatelyStop, (t, r) => new StopTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // Animation is the branch point after a normal stop, with exits to RegularSpins,
            // ShortWinLines and Final.
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
        
            // Seven registrations follow for the same pair Animation to ShortWinLines, each with a
            // different transition class; this method does not choose among them.
            // Game128StopToRegularSpin comes from the imported Game128 namespace and is the only
            // one given _specialGroupNames.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game128StopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // GetService<ISpinParams>() sits inside the lambda, so the container is asked for the
            // service each time this factory runs, not once when the table is built; the same
            // holds for every other ISpinParams factory here.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // ShortWinLines fans out to regular spins, auto spins, free spins, begin and end free
            // spins, begin bonus, begin scatter, begin respin and begin collapse.
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
        
            // These three edges use Game94 and Game122 classes, whereas the Animation edges above
            // use StopToBeginCustomFreeSpins, StopToEndCustomFreeSpin and StopToBeginBonus.
            CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new Game94StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new Game94StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
        
            CreateTransition(ShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Bonus chain: BeginBonus to Bonus to EndBonus, after which EndBonus has six possible
            // next states; Bonus can also be entered directly from Init or Idle.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
        
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
        
            // EndFreeSpins leads only to EndFreeSpinsPopup, which may start the gamble, open the
            // re-buy popup, or return to FreeSpins through a Game94 class.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, FreeSpins, (s, r) => new Game94EndFreeSpinsToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // This edge closes a loop: ShortWinLines to EndFreeSpins to EndFreeSpinsPopup to
            // ReBuyFreeSpinsPopup and back to ShortWinLines.
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            // StartGamble is reached from RegularSpins or from EndFreeSpinsPopup, and leaves
            // either to Scatter or back to RegularSpins.
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // FreeSpins, FreeSpinsRecovery and AutoSpins each enter Accelerate through
            // RepostEventTransition, while Idle and RegularSpins use SpinTransition.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
        
            // Scatter chain, like the bonus one: BeginScatter to Scatter to EndScatter, and
            // EndScatter may start a bonus or move to regular, auto or free-spin states.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (t, r) => new ScatterToBonus<TResponse>(t, RootState, r));
        
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
        
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
        
            // Stop to ShortWinLines is registered twice, here with StopToBeginRespinTransition and
            // later with StopToShiftingCollapse; the same two classes then carry ShortWinLines on
            // to BeginRespin and BeginCollapseState respectively.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            // Stop can also go straight to Respin or to BeginCollapseState without passing through
            // Animation.
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            // Collapse chain: BeginCollapseState to CollapseState to EndCollapseState;
            // EndCollapseToBeginCollapse then lets collapses repeat.
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            // EndCollapseState and Respin get matching exit sets: BeginFreeSpins, six classes onto
            // Animation, Final, and a way back to their own begin state. StopToBeginFreeSpin is
            // registered both for BeginFreeSpins and for Animation.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            // A second route for repeated collapses: EndCollapseState to ShortWinLines here, then
            // ShortWinLines to BeginCollapseState, both with StopToShiftingCollapse.
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Respin loops back to BeginRespin, whose only exit is Accelerate, so consecutive
            // respins each run the full spin pipeline again.
            CreateTransition(Respin, BeginRespin, (s, r) => new RespinToBeginRespinTransition<TResponse>(s, RootState, r));
        }
    }
}
