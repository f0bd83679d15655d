/*
 * Builds the state graph for one slot game on top of the shared GameStateMachine, adding one extra
 * response state, BoardGame, and wiring the inherited states and it together with transition
 * objects. CreateTransitions first creates BoardGame through InitState, then registers each edge
 * with a lambda that builds its transition from the two arguments it is given plus RootState. A
 * spin runs from Idle, RegularSpins, AutoSpins, FreeSpins or BeginRespin through Accelerate,
 * WaitRequest, WaitAccelerationComplete, VerifyBalance and Stopping to Stop, then branches into
 * animation, respin or cascading collapse paths. Results pass through ShortWinLines into
 * BoardGame, which hands control on to regular, auto, free, bonus or scatter play.
 */
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine.Transitions;
using reelengine.pcl.src.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128;
using reelengine.pcl.src.ReelNetApi;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.GameStateMachine
{
    #region Game133GameStateMachine

    /// <summary>
    /// Generic over the spin response type so every transition it builds shares the same TResponse
    /// as the base machine and its response provider.
    /// </summary>
    public class Game133GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        #region States


        /// <summary>
        /// Null until InitState runs, so any transition referring to it must be registered after
        /// that call.
        /// </summary>
        public ResponseState BoardGame;

        /// <summary>
        /// Creates the game-specific state by name; kept separate so CreateTransitions can call it
        /// before wiring any edge that uses BoardGame.
        /// </summary>
        private void InitState()
        {
            BoardGame = CreateState("boardGame");
        }

        /// <summary>
        /// Adds no state of its own; all arguments, including the win-line group names, go straight
        /// to the base constructor.
        /// </summary>
        public Game133GameStateMachine(Pulse.ServiceContainer container, Pulse.Game game, Pulse.IFramePulse pulse, IResponseProvider<TResponse> responseProvider,IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames) : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        #endregion

        protected override void CreateTransitions()
        {
            // Must come first: the edges involving BoardGame below read the field when each
            // CreateTransition call is made, and before this it is still null.
            InitState();
        
            // Entering free spins from either RegularSpins or Idle uses the same begin-free-spins
            // transition class.
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // Init has four outgoing edges (Scatter, Idle, FreeSpinsCompletion, Bonus), each with
            // its own recovery-style transition class.
            CreateTransition(Init, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            // FreeSpinsCompletion leads on to FreeSpinsRecovery, which in turn rejoins the normal
            // spin path at Accelerate further down.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));


            CreateTransition(Init, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));

            // Starting a spin from Idle and from RegularSpins both use SpinTransition, while a
            // respin start uses its own class.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // Accelerate has two exits: WaitRequest while the response is pending, and
            // WaitAccelerationComplete directly.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));

            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // Unlike its neighbours, this transition is also handed the shared service container.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // Stopping reaches Stop either directly or by way of ImmediatelyStop.
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Stop, Animation, (s,r)=>new RepostEventTransition<TResponse>(s, RootState, r));

            // Only the RegularSpins target is reached from Animation without passing through
            // ShortWinLines first.
            CreateTransition(Animation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // Seven transitions share the Animation-to-ShortWinLines pair and differ only in the
            // transition class built for them; this one also takes the special win-line group
            // names.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game128StopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // ISpinParams is fetched from the container inside the lambda, so the lookup happens
            // each time this factory runs rather than when the edge is registered.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            
            // ShortWinLines feeds BoardGame, so the game-specific state sits between win-line
            // display and whatever play mode follows.
            CreateTransition(ShortWinLines, BoardGame, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

            // BoardGame has seven exits, mirroring the choices Animation offers; two of them use
            // Game122 transition classes.
            CreateTransition(BoardGame, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(BoardGame, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(BoardGame, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(BoardGame, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(BoardGame, EndFreeSpins, (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(BoardGame, BeginBonus, (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(BoardGame, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            
            // Animation can also end the round in Final.
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // The bonus path runs BeginBonus, Bonus, EndBonus; EndBonus then fans out to six
            // follow-on states.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));

            // After free spins end, the popup leads either to gambling or to a rebuy popup, which
            // can restart free spins, resume regular or auto play, or return to ShortWinLines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            // Beginning free spins always passes through its popup before FreeSpins.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));

            // RegularSpins offers two paths: spinning again or starting a gamble, which can lead
            // to Scatter or back to RegularSpins.
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // FreeSpins, FreeSpinsRecovery and AutoSpins each join the spin path at Accelerate
            // through a repost transition.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // The scatter path runs BeginScatter, Scatter, EndScatter; EndScatter can go to bonus,
            // regular, auto or free spin states.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            
            // Two Stop-to-ShortWinLines edges exist, one for respins and one for shifting
            // collapses, again differing only by transition class.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            // The respin route runs Stop, ShortWinLines, BeginRespin, then Accelerate; Stop can
            // also go straight to Respin.
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));

            // The collapse cycle runs BeginCollapseState, CollapseState, EndCollapseState, and
            // EndCollapseState can loop back to BeginCollapseState for another cascade.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            
            // EndCollapseState has the same set of exits as Respin below: begin free spins, six
            // Animation edges differing by transition class, Final, and a loop back.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // This loop, plus the ShortWinLines edge after it, lets collapses repeat until an exit
            // to Animation, BeginFreeSpins or Final is taken.
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));

            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Respin can loop back to BeginRespin, which re-enters Accelerate for the next respin.
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
        }
    }
    #endregion
}
