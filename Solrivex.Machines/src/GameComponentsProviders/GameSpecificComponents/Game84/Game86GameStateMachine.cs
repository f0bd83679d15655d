/*
 * Extends the base game state machine with five extra transitions between its states. They cover
 * entering the bonus from a spin's animation or from the end of free spins, ending free spins from
 * animation, and leaving the bonus for regular or auto spins. The constructor passes null as the
 * base's last argument and does nothing else.
 */
using Pulse;
using Pulse.Fsm;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Scene;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    // Game-specific state machine.
    // Adds transitions between the states of the base game state machine.
    public class Game86GameStateMachine<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        public Game86GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor, null)
        {
        }

        protected override void CreateTransitions()
        {
            // Base transitions are created first, and the game-specific ones are added after them.
            base.CreateTransitions();

            CreateTransition(Animation, BeginBonus, (s, r) => new RegularSpinToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndFreeSpins, BeginBonus, (s, r) => new EndFreeSpinsToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new StopToEndFreeSpinsWithBonus<TResponse>(s, RootState, r));
            CreateTransition(Bonus, RegularSpins, (s, r) => new BonusToRegularSpinsWithFreeSpin<TResponse>(s, RootState, r));
            // Only this transition needs ISpinParams, which it takes from the container inside its
            // factory.
            CreateTransition(Bonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
        }
    }
}
