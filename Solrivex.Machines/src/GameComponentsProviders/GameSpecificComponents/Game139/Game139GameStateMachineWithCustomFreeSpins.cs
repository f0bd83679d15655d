/*
 * Game state machine that adds custom free-spin, bonus and scatter transitions on top of the base
 * transitions, and drives stopping through a timed action sequence. CreateTransitions registers
 * the extra transitions after the base ones. DoStop posts the stop event from an action run by the
 * game, and then stops and drops that action.
 */
using System.Collections.Generic;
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
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game139GameStateMachineWithCustomFreeSpins<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        LongSpiningIconEnumerator _iconEnumerator;

        /// <summary>
        /// The enumerator is looked up lazily from the game engine. The as cast yields null when
        /// the engine's enumerator is another type, and in that case the lookup runs again on the
        /// next access.
        /// </summary>
        LongSpiningIconEnumerator IconEnumerator
        {
            get
            {
                if (_iconEnumerator == null)
                {
                    _iconEnumerator = ((ReelsEngine) _container.GetService<ISlotGameEngineProvider>()
                            .GameEngine).IconsEnumerator as
                        LongSpiningIconEnumerator;
                }

                return _iconEnumerator;
            }
        }

        public Game139GameStateMachineWithCustomFreeSpins(ServiceContainer container, Pulse.Game game,
            Pulse.IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        protected override void CreateTransitions()
        {
            // The base transitions are created first, and the custom ones below are registered
            // after them.
            base.CreateTransitions();

            // Init to InitCompleted reposts the event instead of using a plain transition.
            CreateTransition(Init, InitCompleted, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // This lets a session that starts inside free spins resume at their completion through
            // the custom recovery transition.
            CreateTransition(InitCompleted, FreeSpinsCompletion,
                (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));

            CreateTransition(ShortWinLines, FreeSpins,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, EndFreeSpins,
                (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // Three transitions share the EndAnimation to ShortWinLines pair: a regular spin
            // (reusing Game128's transition with the special group names), beginning free spins
            // and continuing free spins.
            CreateTransition(EndAnimation, ShortWinLines,
                (s, r) => new Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128.Game128StopToRegularSpin<
                    TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(EndAnimation, ShortWinLines,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // Each end of a bonus can lead to continuing, beginning or ending free spins, each
            // with its own bonus transition.
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins,
                (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));

            // Closing the rebuy popup reuses the stop-to-begin free-spins transition.
            CreateTransition(ReBuyFreeSpinsPopup,
                BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            
            // Scatter endings mirror the bonus endings, with the three free-spin targets.
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins,
                (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins,
                (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
        }

        public override void DoStop()
        {
            // The activator is captured by the second action so the sequence can stop itself.
            ActionActivator actionActivator = new ActionActivator(_game);
            List<AbstractAction> sequence = new List<AbstractAction>();
            // The first step posts the stop event to this state machine.
            sequence.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            sequence.Add(new FuncIntervalAction(() =>
            {
                // Nulling the activator after stopping makes any repeat of this step do nothing.
                if (actionActivator != null)
                {
                    actionActivator.Stop();
                    actionActivator = null;
                }
            }, true));
            actionActivator.Action = new SequenceAction(sequence);
            actionActivator.Start();
        }
    }
}
