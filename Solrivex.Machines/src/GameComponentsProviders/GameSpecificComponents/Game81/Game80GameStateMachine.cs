/*
 * Builds the state machine for this slot by keeping the base transition set and adding edges that
 * accept both the "free" and "superGame" spin types as free spins. The provider in the next file
 * constructs it from injected services. CreateTransitions registers the base set first and then
 * the game-specific edges between the inherited named states.
 */
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using reelengine.pcl;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game80GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        public Game80GameStateMachine(ServiceContainer container,
            Pulse.Game game,
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor) : base(container, game, pulse, responseProvider, connectionMonitor)
        {
        }

        protected override void CreateTransitions()
        {
            // Base transitions go in first, and the game-specific edges below are added on top of
            // them. Each factory lambda receives the source state and the response holder and
            // returns the transition object.
            base.CreateTransitions();

            // Each WithTypes transition gets its own list with "free" and "superGame". Recovery,
            // stop and bonus paths can then enter free spins for either type.
            CreateTransition(Init, FreeSpinsRecovery, (s, r) => new InitToFreeSpinsRecoveryWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) =>  new StopToFreeSpinsWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new StopToBeginFreeSpinsWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));
            // Animation to ShortWinLines reuses the stop-to-free-spins transition class with the
            // same type list.
            CreateTransition(Animation, ShortWinLines, (s, r) =>  new StopToFreeSpinsWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));
            CreateTransition(Animation, EndFreeSpins, (s, r) =>new StopToEndFreeSpinWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));
            CreateTransition(Bonus, FreeSpins, (s, r) =>  new BonusToFreeSpinsWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));

            CreateTransition(Bonus, BeginFreeSpins, (s, r) => new BonusToBeginFreeSpinsWithTypes<TResponse>(s, RootState, r, new List<string>{"free","superGame"}));
            
            // These last two transitions take no spin-type list.
            CreateTransition(Init, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            
            CreateTransition(Bonus, FreeSpinsRecovery, (s, r) => new InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
        }
        
    }
}
