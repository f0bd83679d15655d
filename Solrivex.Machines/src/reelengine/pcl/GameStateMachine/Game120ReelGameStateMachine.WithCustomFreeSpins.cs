/*
 * Extends the generic game state machine with transitions that route free-spin entry, continuation
 * and ending through custom transition classes. CreateTransitions first lets the base class
 * register its set, then adds these pairs, each built from a lambda that passes its two arguments
 * and RootState to the transition's constructor. DoStop replaces the base stop with a short action
 * sequence run by an activator on the game.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;

namespace reelengine.pcl.GameStateMachine
{
    public class Game120GameStateMachineWithCustomFreeSpins<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        private LongSpiningIconEnumerator _iconEnumerator;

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

        public Game120GameStateMachineWithCustomFreeSpins(
            ServiceContainer container,
            Game game, 
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {

        }

        protected override void CreateTransitions()
        {
            base.CreateTransitions();

            // Init into FreeSpinsCompletion uses a recovery transition, separate from the normal
            // entry path below.
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, this.RootState, r));

            // Animation, RegularSpins, Idle and, further down, ReBuyFreeSpinsPopup all enter
            // BeginFreeSpins through the same StopToBeginCustomFreeSpins class.
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));

            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, this.RootState, r));
            CreateTransition(Animation, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, this.RootState, r));
            // Animation into ShortWinLines reuses StopToCustomFreeSpins, the same class used from
            // ShortWinLines into FreeSpins.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, this.RootState, r));
            // Exits from EndBonus and EndScatter use their own Bonus- and Scatter-named transition
            // classes rather than the Stop-named ones used elsewhere.
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, this.RootState, r));

            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, this.RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, this.RootState, r));

            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, this.RootState, r));

            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, this.RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, this.RootState, r));
        }

        public override void DoStop()
        {
            // The sequence first posts a StopEvent, then stops the activator that is running it.
            // The captured variable is set to null after Stop, so that step can stop the activator
            // at most once and the closure no longer holds it.
            var activator = new ActionActivator(_game);
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            actions.Add(new FuncIntervalAction(() => { if (activator != null) { activator.Stop(); activator = null; } }, true));
            activator.Action = new SequenceAction(actions);
            activator.Start();
        }
    }
}
