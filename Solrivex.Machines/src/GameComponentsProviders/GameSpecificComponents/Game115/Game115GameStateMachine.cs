/*
 * State machine for game 115 that keeps the base machine's behaviour and adds its own transition
 * classes and stop handling. CreateTransitions registers the base set first, then game-specific
 * transitions around entering, running and leaving free spins, coming out of bonus and scatter,
 * and recovery from Init into free-spin completion. DoStop does not post the stop directly; it
 * runs the stop as a short action sequence on a new action activator bound to the game.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115.Transitions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    class Game115GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        public Game115GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {
            
        }

        protected override void CreateTransitions()
        {
            // The base set is registered first and the pairs below come after it. Each lambda
            // passes its two arguments and RootState to the constructor of that pair's transition
            // class.
            base.CreateTransitions();
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            // Animation to ShortWinLines uses the same StopToCustomFreeSpins class as
            // ShortWinLines to FreeSpins.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new Game94StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new Game94StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Bonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndFreeSpinsPopup, FreeSpins, (s, r) => new Game94EndFreeSpinsToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(BeginFreeSpins, FreeSpins, (t, r) => new Game115BeginFreeSpinsToFreeSpins<TResponse>(t, RootState, r));
        }

        public override void DoStop()
        {
            // A new activator is created on each call, and the closure below captures this local
            // variable, so each stop request manages its own activator.
            ActionActivator activator = new ActionActivator(_game);
            List<AbstractAction> actions = new List<AbstractAction>();

            // The first step posts StopEvent. The second stops the activator and clears the
            // captured variable, so the activator shuts itself down after the event is posted; the
            // null check stops a repeated run of that step from stopping it twice.
            actions.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            actions.Add(new FuncIntervalAction(() =>
            {
                if (activator != null)
                {
                    activator.Stop();
                    activator = null;
                }
            }, true));

            activator.Action = new SequenceAction(actions);
            activator.Start();
        }
    }
}
