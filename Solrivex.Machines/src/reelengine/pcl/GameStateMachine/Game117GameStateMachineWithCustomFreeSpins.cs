/*
 * Adds custom free-spins transitions to the base reel game state machine and runs stopping as a
 * short action sequence. CreateTransitions lets the base class register its transitions first. It
 * then adds pairs of source and target states. Each pair comes with a factory that builds the
 * transition object from the two arguments it is given plus RootState. DoStop posts a StopEvent
 * through an activator bound to the game, and that activator then halts itself. IconEnumerator
 * lazily reads the icon enumerator from the engine provider in the container.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;

namespace reelengine.pcl.GameStateMachine
{
    public class Game117GameStateMachineWithCustomFreeSpins<TResponse> 
        : ReelEngine.GameStateMachine.GameStateMachine<TResponse> where TResponse :  ISpinResponse
    {
        /// <summary>
        /// Cache behind IconEnumerator; it stays null until a read finds a
        /// LongSpiningIconEnumerator.
        /// </summary>
        LongSpiningIconEnumerator _iconEnumerator;

        LongSpiningIconEnumerator IconEnumerator
        {
            get
            {
                // The cast to ReelsEngine throws if the provider's engine is another type, while
                // `as` yields null for any other enumerator type; a null result is not cached, so
                // the lookup repeats on the next read.
                if (_iconEnumerator == null)
                {
                    _iconEnumerator = ((ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine).IconsEnumerator as LongSpiningIconEnumerator;
                }
                return _iconEnumerator;
            }
        }

        public Game117GameStateMachineWithCustomFreeSpins(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {

        }


        protected override void CreateTransitions()
        {
            // Base transitions go in before the free-spins pairs below.
            base.CreateTransitions();

            // Resuming from Init into free-spins completion goes through the custom recovery
            // transition.
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));

            // Entering and ending free spins straight from Animation use this game's own
            // transition classes.
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new Game117StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new Game117StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Bonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndFreeSpinsPopup, BeginFreeSpins, (s, r) => new Game117EndFreeSpinsPopupToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            // Leaving the end-of-free-spins popup back into FreeSpins reuses the Game94 transition
            // class.
            CreateTransition(EndFreeSpinsPopup, FreeSpins, (s, r) => new Game94EndFreeSpinsToFreeSpins<TResponse>(s, RootState, r));
        }


        public override void DoStop()
        {
            // The lambdas capture this local, so when the second step sets it to null, the null
            // check lets the stop happen only once.
            var activator = new ActionActivator(_game);

            var actions = new List<AbstractAction>();

            // Step one raises StopEvent through the base PostEvent, and step two stops the
            // activator that is running this same sequence.
            actions.Add(new FuncIntervalAction(() => { base.PostEvent(new StopEvent()); }, true));
            actions.Add(new FuncIntervalAction(() =>
            {
                if (activator != null)
                {
                    activator.Stop();
                    activator = null;
                }
            }, true));

            activator.Action = new SequenceAction(actions);
            // Nothing is posted until Start, and the sequence then runs its two steps in order.
            activator.Start();
        }
    }
}
