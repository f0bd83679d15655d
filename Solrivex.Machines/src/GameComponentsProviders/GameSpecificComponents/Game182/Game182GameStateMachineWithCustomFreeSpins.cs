using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    /// <summary>
    /// Repost transition from EndAnimation to ShortWinLines, taken only for free spin responses.
    /// </summary>
    public class EndAnimationToShortWinLines<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public EndAnimationToShortWinLines(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState,
                rootState,
                responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Responses at ErrorLevel.Pop are excluded so an error popup is not skipped by moving
            // on to short win lines.
            return re.Response.IsFreeSpins && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }

    public class Game182GameStateMachineWithCustomFreeSpins<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        public Game182GameStateMachineWithCustomFreeSpins(ServiceContainer container, Pulse.Game game, IFramePulse pulse,
            ReelEngine.NetAPI.IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor) {}

        protected override void CreateTransitions()
        {
            // Base transitions are built first; the ones below add free spin routes for this game
            // on top of them.
            base.CreateTransitions();

            CreateTransition(RegularSpins,
                Animation,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(EndAnimation,
                ShortWinLines,
                (s, r) => new EndAnimationToShortWinLines<TResponse>(s, RootState, r));

            CreateTransition(ShortWinLines,
                BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(Idle,
                BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(Init, 
                FreeSpinsCompletion,
                (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            
            CreateTransition(ShortWinLines,
                FreeSpins,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));

            // A second ShortWinLines to BeginFreeSpins transition is registered with another
            // class, so both tests apply to that pair of states.
            CreateTransition(ShortWinLines,
                BeginFreeSpins,
                (s, r) => new Game94StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(ShortWinLines,
                EndFreeSpins,
                (s, r) => new Game94StopToEndCustomFreeSpin<TResponse>(s, RootState, r));

            CreateTransition(Bonus,
                FreeSpins,
                (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(Bonus,
                BeginFreeSpins,
                (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(Bonus,
                EndFreeSpins,
                (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(ReBuyFreeSpinsPopup,
                BeginFreeSpins,
                (t,r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));

            CreateTransition(EndScatter,
                FreeSpins,
                (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(EndScatter,
                EndFreeSpins,
                (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));

            CreateTransition(EndFreeSpinsPopup,
                FreeSpins,
                (s, r) => new Game94EndFreeSpinsToFreeSpins<TResponse>(s, RootState, r));
        }

        /// <summary>
        /// The stop event is posted from an action sequence on the game loop rather than directly
        /// in the calling context.
        /// </summary>
        public override void DoStop()
        {
            var activator = new ActionActivator(_game);
            activator.Action =
                new SequenceAction(new List<AbstractAction>
                {
                    new FuncIntervalAction(() => PostEvent(new StopEvent()), true),
                    new FuncIntervalAction(() =>
                    {
                        // The null check makes the cleanup step run only once, and dropping the
                        // reference lets the activator be collected after the sequence ends.
                        if (activator != null)
                        {
                            activator.Stop();
                            activator = null;
                        }
                    }, true)
                });

            activator.Start();
        }
    }
}
