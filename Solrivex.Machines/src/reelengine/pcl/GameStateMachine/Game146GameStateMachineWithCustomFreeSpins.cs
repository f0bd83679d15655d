/*
 * Builds a slot game's state machine that routes free spins, bonus, scatter and recovery through
 * custom free-spin transitions. It handles a stop differently when the spin response shows nudges
 * or a first reel filled with symbol 13. The constructor forwards a list of short win line group
 * names to the base. CreateTransitions adds its entries after the base defaults. DoStop either
 * ends the first reel's stop action directly or posts a StopEvent through a self-stopping
 * activator.
 */
namespace reelengine.pcl.GameStateMachine
{
    using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Events;
    using ReelEngine.GameStateMachine.Transitions;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;
    using reelengine.pcl.src.ReelNetApi;
    using System.Collections.Generic;
    using System.Linq;

    public class Game146GameStateMachineWithCustomFreeSpins<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        public Game146GameStateMachineWithCustomFreeSpins(
            ServiceContainer container,
            Game game,
            IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        protected override void CreateTransitions()
        {
            base.CreateTransitions();
            // Leaving EndAnimation for ShortWinLines can use a conditional stop-to-regular-spin
            // transition, which receives _specialGroupNames from the base class.
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new SpecConditionStopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            // Recovery starts from Init here, not from InitCompleted as in the Game144 machine.
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            // Bonus hand-offs start from EndBonus in this machine, with one factory for each
            // free-spin target state.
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
            // The early branch is taken when any special symbol group has type nudgeUp or
            // nudgeDown, or when every symbol in view reel 0 equals 13. For example, a first reel
            // of 13,13,13 qualifies and 13,5,13 does not. SpecialSymbolGroups is null-checked, but
            // ViewReels must hold at least one reel.
            if ((CurrentResponse.SpecialSymbolGroups != null
                     && CurrentResponse.SpecialSymbolGroups.Any(p => p.Type == "nudgeUp" || p.Type == "nudgeDown"))
                 || CurrentResponse.ViewReels[0].All(x => x == 13))
            {
                // Relies on the registered IStopSlotActionProvider being a
                // Game146StopSlotActionProvider; any other type makes the as-cast yield null, and
                // this member access then throws.
                AbstractAction stopAction = (_container.GetService<IStopSlotActionProvider>() as Game146StopSlotActionProvider).StopAction.FirstReelAction;
                stopAction.End();
                // Returning here skips the activator path below, so in this branch DoStop posts no
                // StopEvent.
                return;
            }

            // This is the same deferred stop as the default path: the closure captures this local
            // so the second action can stop the activator running it, and the null check keeps a
            // repeat run harmless.
            ActionActivator timer = new ActionActivator(_game);
            timer.Action = new SequenceAction(new List<AbstractAction> { new FuncIntervalAction(() => this.PostEvent(new StopEvent()), true),
                new FuncIntervalAction(
                    () =>
                        {
                            if (timer != null)
                            {
                                timer.Stop();
                                timer = null;
                            }
                        },
                    true) });
            timer.Start();
        }
    }
}
