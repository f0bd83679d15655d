/*
 * Adds two Game59 states to the base game state machine and wires routes between them and the base
 * states. MakeRequestWithoutSpin is a request state reached from Init or Scatter; it then waits
 * for a response and moves to Stop. ShowBigWin is entered from Scatter and reposts to
 * RegularSpins. Other Game59 components replace the enter action of ShowBigWin and subscribe to
 * its Exited event.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// These public fields are assigned in CreateSuspendStates and stay null until that
        /// override runs. Listeners and the popup controller read ShowBigWin directly.
        /// </summary>
        public MakeRequest<TResponse> MakeRequestWithoutSpin;
        public ResponseState ShowBigWin;

        public Game59GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor) : base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }
        
        protected override void CreateSuspendStates()
        {
            // The base states must exist first. The new request state hangs under RootState and
            // shares the base response provider and holder.
            base.CreateSuspendStates();
            MakeRequestWithoutSpin = new MakeRequest<TResponse>(RootState, _responseProvider, _responseHolder, "makeRequestWithoutSpin");
            ShowBigWin = CreateState("showBigWin");
        }
        
        protected override void CreateTransitions()
        {
            // The base is called first so that Init, Scatter, Stop and the other base states and
            // transitions exist before the Game59 routes are added. Game59InitToFreeSpinsRecovery
            // is reused for the Init, Animation and ShortWinLines routes. ScatterToAnimation
            // serves both Stop to BeginScatter and Scatter to ShowBigWin.
            base.CreateTransitions();
            CreateTransition(Init, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpins, (s, r) => new Game59InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(Init, MakeRequestWithoutSpin, (s, r) => new FreespinRecoveryToMakeRequest<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game59InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new Game59InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(Scatter, MakeRequestWithoutSpin, (t, r) => new ScatterToMackeRequest<TResponse>(t, RootState, r));
            CreateTransition(MakeRequestWithoutSpin, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, Stop, (t, r) => new WaitRequestToStop<TResponse>(t, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new Game59StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Stop, BeginScatter, (s, r) => new ScatterToAnimation<TResponse>(s, RootState, r));
            CreateTransition(Scatter, ShowBigWin, (s, r) => new ScatterToAnimation<TResponse>(s, RootState, r));
            CreateTransition(ShowBigWin, RegularSpins, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
        }
    }
}
