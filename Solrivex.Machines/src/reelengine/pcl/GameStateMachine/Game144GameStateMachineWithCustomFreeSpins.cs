/*
 * Wires a slot game's state machine so that free spins, bonus, scatter and recovery moves use
 * custom free-spin transition classes, layered over the transitions the base machine creates.
 * CreateTransitions lets the base register its defaults first and then adds pairs of source and
 * target states. Each pair has a factory that builds the transition from the triggering state, the
 * root state and a third argument. DoStop defers the stop: a short-lived activator posts a
 * StopEvent and then halts itself.
 */
namespace reelengine.pcl.GameStateMachine
{
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Events;
    using ReelEngine.GameStateMachine.Transitions;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;
    using reelengine.pcl.src.ReelNetApi;
    using System.Collections.Generic;

    public class Game144GameStateMachineWithCustomFreeSpins<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// Passes null as the last base argument, where the Game146 machine passes its list of
        /// short win line group names.
        /// </summary>
        public Game144GameStateMachineWithCustomFreeSpins(
            ServiceContainer container,
            Game game,
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor, null)
        {
        }

        protected override void CreateTransitions()
        {
            // The base call runs first, so every custom registration below comes after the
            // defaults it sets up.
            base.CreateTransitions();
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new Game144StopToEndCustomFreeSpinsWithBonus<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new Game144StopToEndCustomFreeSpinsWithBonus<TResponse>(s, RootState, r));
            // Leaving the end-of-free-spins popup can lead to the scatter start, using the same
            // scatter transition as a stop from regular spins or idle.
            CreateTransition(EndFreeSpinsPopup, BeginScatter, (s,r)=> new StopToBeginScatter<TResponse>(s, RootState, r));

            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new Game94StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new Game94StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, BeginFreeSpins, (s, r) => new Game144StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Idle, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // From Bonus the factory depends on the target state: continue free spins, begin them,
            // or end them.
            CreateTransition(Bonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Bonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndFreeSpinsPopup, FreeSpins, (s, r) => new Game144EndFreeSpinsToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new Game144StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
        }

        public override void DoStop()
        {
            // The activator is driven by _game, and the lambda below captures this local, so the
            // second action can stop and release the very activator that runs it.
            ActionActivator timer = new ActionActivator(_game);
            // The two actions run in sequence: first a StopEvent is posted to this machine, then
            // the activator is shut down.
            timer.Action = new SequenceAction(new List<AbstractAction> { new FuncIntervalAction(() => this.PostEvent(new StopEvent()), true),
                new FuncIntervalAction(
                    () =>
                        {
                            // The null check turns the clean-up into a no-op if this action runs
                            // again after the activator has been released.
                            if (timer != null)
                            {
                                timer.Stop();
                                timer = null;
                            }
                        },
                    true) });
            // DoStop does not post the StopEvent itself; the event comes from the sequence once
            // the activator is started.
            timer.Start();
        }
    }
}
