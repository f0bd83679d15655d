/*
 * Extends the base game state machine with this game's transitions into free spins and out of the
 * Animation state. CreateTransitions keeps every base transition and then registers more. Each one
 * is a factory lambda that receives the source state and the response holder and builds a
 * transition object bound to the shared RootState. The constructor only forwards its services to
 * the base class.
 */
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81GameStateMachine<TResponse>: GameStateMachine<TResponse> where TResponse : ISpinResponse
    {        
        public Game81GameStateMachine(ServiceContainer container, Pulse.Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {                             
        }

        protected override void CreateTransitions() 
        {
            // Calling the base first keeps all default transitions; the game-specific ones are
            // registered after them.
            base.CreateTransitions();

            // Recovery path: Init to FreeSpinsRecovery, then FreeSpinsRecovery to FreeSpins. Both
            // legs use the freeGiftSpin test in Game81InitToFreeSpinsRecovery.
            CreateTransition(Init, FreeSpinsRecovery, (s, r) => new Game81InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(FreeSpinsRecovery, FreeSpins, (s, r) => new Game81InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            // A direct Init to FreeSpins transition guarded by the baseGiftSpin test in
            // Game81InitToFreeSpins.
            CreateTransition(Init, FreeSpins, (s, r) => new Game81InitToFreeSpins<TResponse>(s, RootState, r));            

            // Game81AnimationToShortWinLinesAtRespin is used for three pairs: Animation to
            // ShortWinLines, BeginFreeSpins to FreeSpins and ShortWinLines to FreeSpins.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game81AnimationToShortWinLinesAtRespin<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new Game81AnimationToBeginFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(BeginFreeSpins, FreeSpins, (s, r) => new Game81AnimationToShortWinLinesAtRespin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new Game81AnimationToShortWinLinesAtRespin<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game81AnimationToShortWinLines<TResponse>(s, RootState, r));
            // Leaving Animation for EndFreeSpins is handled by Game81StopToEndFreeSpin.
            CreateTransition(Animation, EndFreeSpins, (s, r) => new Game81StopToEndFreeSpin<TResponse>(s, RootState, r));            
        }      
    }
}
