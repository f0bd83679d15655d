/*
 * Extends the generic slot state machine with free-spins transitions specific to this game and
 * with its own stop sequence. The base transition set is built first, and then state pairs are
 * registered with custom transition factories. These cover entry, recovery, continuation and exit
 * of free spins from the animation, bonus, scatter, rebuy and end-popup states. DoStop runs an
 * action sequence on the game loop that posts a StopEvent and then shuts down and releases its own
 * activator.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game103GameStateMachineWithCustomFreeSpins<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// Cached after the first successful lookup.
        /// </summary>
        private LongSpiningIconEnumerator _iconEnumerator;

        private LongSpiningIconEnumerator IconEnumerator
        {
            get
            {
                // The `as` cast yields null when the engine's enumerator is some other type. The
                // null is not cached, so the lookup repeats on the next access.
                if (_iconEnumerator == null)
                {
                    _iconEnumerator =
                        ((ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine).IconsEnumerator as
                            LongSpiningIconEnumerator;
                }
                return _iconEnumerator;
            }
        }
        
        /// <summary>
        /// Passes null as the last base argument.
        /// </summary>
        public Game103GameStateMachineWithCustomFreeSpins(ServiceContainer container, Pulse.Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor) : base(container, game, pulse, responseProvider, connectionMonitor, null)
        {
        }
        
        protected override void CreateTransitions()
        {
            // The base transitions are created first, so the defaults exist before the calls below
            // register these pairs.
            base.CreateTransitions();

            //response handling states transitions
            CreateTransition(Init, FreeSpinsRecovery, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            // Animation to ShortWinLines reuses the same transition type as ShortWinLines to
            // FreeSpins.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            // Only the end of free spins after animation uses a transition class specific to this
            // game.
            CreateTransition(Animation, EndFreeSpins, (s, r) => new Game103StopToEndCustomFreeSpin<TResponse>(s, RootState, r));

            //bonuses
            CreateTransition(Bonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));

            //rebuy
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));

            //scatter
            CreateTransition(Scatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Scatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));

            // Leaving the end popup can lead straight back into free spins through a transition
            // specific to this game.
            CreateTransition(EndFreeSpinsPopup, FreeSpins, (s, r) => new Game103EndFreeSpinsToFreeSpins<TResponse>(s, RootState, r));
        }
        
        public override void DoStop()
        {
            // The lambdas below capture the activator, which lets the last step of the sequence
            // stop it.
            var activator = new ActionActivator(_game);
            var seq = new List<AbstractAction>();
            // The StopEvent is posted as the first step of the sequence, on the game's action loop
            // rather than in the caller's frame.
            seq.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            seq.Add(new FuncIntervalAction(() =>
            {
                // The null check and the reset make the cleanup step run only once, even if the
                // step is entered again.
                if (activator != null)
                {
                    activator.Stop();
                    activator = null;
                }
            }, true));

            // The action must be assigned before Start, because the sequence is what the activator
            // runs.
            activator.Action = new SequenceAction(seq);
            activator.Start();
        }
    }
}
