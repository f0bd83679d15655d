/*
 * Builds the Game84 spin flow on top of the default state machine by adding transitions from Stop
 * into ShortWinLines, from ShortWinLines into Animation, and from Animation into auto spins, free
 * spins or the end of free spins.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.Actions;
using Pulse.Scene;
using Pulse.Events;
using ReelEngine.GameStateMachine.States;
using MetroLog;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    public class Game84GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        public Game84GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor) : base(container, game, pulse, responseProvider, connectionMonitor)
        {

        }

        protected override void CreateTransitions()
        {
            // The base transitions are created first and the game-specific ones are added after
            // them.
            base.CreateTransitions();
            // Two transitions are registered for the same Stop and ShortWinLines pair, and they
            // differ only in the transition type the factory builds (free spins here, regular spin
            // on the next line).
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // Uses a RepostEventTransition to leave ShortWinLines for Animation.
            CreateTransition(ShortWinLines, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // ISpinParams is looked up inside the factory lambda, so it is resolved when the
            // factory runs rather than when the transitions are declared.
            CreateTransition(Animation, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, FreeSpins, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
        }
    }
}
