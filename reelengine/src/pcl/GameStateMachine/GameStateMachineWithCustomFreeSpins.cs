/*
 * Game state machine that sends the start, progress, recovery and end of free spins through custom
 * transition classes. After the base transitions are created, it adds transitions from several
 * source states, such as idle, end of animation, bonus and scatter. Its stop posts a StopEvent
 * through a short action sequence run on the game.
 */
using System.Collections.Generic;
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
using Pulse.Fsm;

namespace reelengine.pcl.GameStateMachine
{
    public class GameStateMachineWithCustomFreeSpins<TResponse> : ReelEngine.GameStateMachine.GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        private LongSpiningIconEnumerator _iconEnumerator;

        /// <summary>
        /// Resolved on first use from the ReelsEngine's IconsEnumerator. If that enumerator is not
        /// a LongSpiningIconEnumerator, the field stays null and the lookup repeats on every
        /// access.
        /// </summary>
        private LongSpiningIconEnumerator IconEnumerator
        {
            get
            {
                if (_iconEnumerator == null)
                {
                    _iconEnumerator = ((ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine).IconsEnumerator as LongSpiningIconEnumerator;
                }

                return _iconEnumerator;
            }
        }

        public GameStateMachineWithCustomFreeSpins(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor) : base(container, game, pulse, responseProvider, connectionMonitor)
        {

        }

        protected override void CreateTransitions()
        {
            // The base transitions are created first, and the custom ones are registered on top of
            // them.
            base.CreateTransitions();

            // Each factory receives the source state and the response holder and builds the
            // transition class for that state pair.
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // Moving from the end of animation to short win lines uses the same free spins
            // transition as moving from short win lines to free spins.
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
        }

        public override void DoStop()
        {
            var activator = new ActionActivator(_game);
            var actions = new List<AbstractAction>
            {
                new FuncIntervalAction(() => PostEvent(new StopEvent()), true),
                new FuncIntervalAction(() =>
                {
                    // The second step stops the activator and clears it, so the sequence ends
                    // after StopEvent is posted, and a repeat of this step does nothing.
                    if (activator != null)
                    {
                        activator.Stop();
                        activator = null;
                    }
                }, true)
            };

            // The sequence is assigned before Start so that both steps run in order under this
            // activator.
            activator.Action = new SequenceAction(actions);

            activator.Start();
        }
    }
}
