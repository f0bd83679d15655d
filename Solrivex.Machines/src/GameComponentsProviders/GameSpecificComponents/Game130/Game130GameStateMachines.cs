/*
 * Defines the state machine for game 130 and the provider that builds and owns it. The provider
 * resolves the slot game, the frame pulse, the response provider and the connection monitor from
 * the service container. It constructs the machine once in its constructor, and when deinitialized
 * it interrupts the machine and then disposes it. The machine keeps the base transitions and adds
 * free-spin, bonus, scatter and auto-spin routes between its states. It stops by queuing a
 * StopEvent through a short action sequence run on the game.
 */
using System;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    /// <summary>
    /// Game 130's state machine; TResponse is constrained to ISpinResponse, and the provider below
    /// instantiates it with ISpinResponse itself.
    /// </summary>
    internal class Game130GameStateMachines<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        public Game130GameStateMachines(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor, null)
        {
        }

        protected override void CreateTransitions()
        {
            // Base transitions are registered first, and the calls below add routes on top of
            // them; each call pairs a source state with a target state and a factory that builds
            // the transition object from its two arguments plus RootState.
            base.CreateTransitions();

            // Lets initialization lead straight to FreeSpinsCompletion through the custom
            // free-spins recovery transition.
            CreateTransition(InitCompleted, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            // Bonus endings and scatter endings each get two exits: continuing free spins or
            // ending them.
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            // Several transitions share the EndAnimation to ShortWinLines pair, each built by a
            // different transition class (bonus, auto spin, free-spins start, continuation and
            // end).
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // Short win lines fan out to every next phase: regular or auto spins, free-spins
            // start, continuation or end, bonus and scatter. The regular and auto routes also
            // receive the spin parameters, resolved from the container when the factory runs.
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
        }

        public override void DoStop()
        {
            // StopEvent is not posted directly; it is posted by the first step of a two-step
            // sequence driven by an activator bound to the game.
            var activator = new ActionActivator(_game);
            var actions = new System.Collections.Generic.List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            // The second step stops the activator that runs the sequence and clears the captured
            // variable, so the null check lets the stop happen only once, even if the step runs
            // again.
            actions.Add(new FuncIntervalAction(() =>
            {
                if (activator != null)
                {
                    activator.Stop();
                    activator = null;
                }
            }, true));
            // Action is assigned before Start so the activator has the sequence to run: the post
            // comes first and the self-stop follows it.
            activator.Action = new SequenceAction(actions);
            activator.Start();
        }
    }

    /// <summary>
    /// Builds the game 130 state machine from container services and exposes it through
    /// GameStateMachine until deinitialization.
    /// </summary>
    internal class Game130GameStateMachineProvider : global::ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider,
        global::ReelEngine.GameComponentsProviders.IGameStateMachineProvider, IDisposable
    {
        public Game130GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slot = c.GetService<ISlotGame>();
            var game = slot.Game;
            // A slot that is a scene Node supplies its own FramePulse; otherwise the game object
            // serves as the pulse.
            var pulse = slot is Pulse.Scene.Node ? ((Pulse.Scene.Node)slot).FramePulse : game;
            var response = c.GetService<IResponseProvider<ISpinResponse>>();
            // The machine is created once, with the ISpinResponse response provider, and the same
            // instance stays in GameStateMachine for the provider's lifetime.
            GameStateMachine = new Game130GameStateMachines<ISpinResponse>(c, game, pulse, response,
                c.GetService<IConnectionMonitor>());
        }

        public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            // After the base teardown, Interrupt runs before Dispose so the machine is halted
            // before it is released.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }
}
