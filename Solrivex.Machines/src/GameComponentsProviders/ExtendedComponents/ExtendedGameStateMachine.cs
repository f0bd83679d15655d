/*
 * Builds the spin-flow state machine for slot games that use a short win-lines phase, adding one
 * response state and registering the whole transition graph on top of the generic base machine.
 * СreateResponseStates adds EndShortWinLines to the base states, and CreateTransitions wires pairs
 * of states with factory lambdas that build the transition objects, passing each one RootState.
 * The spin path runs from Idle or RegularSpins through Accelerate, the waiting and balance states,
 * Stopping and Stop into Animation, then through ShortWinLines and EndShortWinLines into the next
 * mode. Side branches cover bonus, scatter, free spins, gamble, collapse and respin. Transitions
 * supplied by slot extensions are appended after all built-in ones.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    /// <summary>
    /// Generic over the spin response type so that every transition built here is typed to the same
    /// TResponse the response provider returns.
    /// </summary>
    public class ExtendedGameStateMachine<TResponse> : GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// Name passed to CreateState when the EndShortWinLines state is made; it is a public
        /// constant so other code can refer to the state by name.
        /// </summary>
        public const string EndShortWinLinesState = "EndShortWinLines";

        /// <summary>
        /// Stays null until СreateResponseStates runs, so any transition wiring that uses it must
        /// happen after that call.
        /// </summary>
        public ResponseState EndShortWinLines;

        /// <summary>
        /// Adds nothing of its own; all arguments, including the list of short win-lines group
        /// names, go straight to the base machine.
        /// </summary>
        public ExtendedGameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor,
            List<string> shortWinLinesGroupNames) : base(container, game,
            pulse, responseProvider,
            connectionMonitor,
            shortWinLinesGroupNames)
        {
        }

        /// <summary>
        /// Overrides state creation so the base states exist first and EndShortWinLines is added
        /// alongside them.
        /// </summary>
        protected override void СreateResponseStates()
        {
            // Must run before CreateState below, so the inherited states are in place before the
            // extra state is added.
            base.СreateResponseStates();
            EndShortWinLines = CreateState(EndShortWinLinesState);
        }

        /// <summary>
        /// Lets slot extensions add their own transitions, and is virtual so a subclass can replace
        /// how they are found. The slot game is read from the service container; if it does not
        /// implement IExtendedSpinsSlotGame, nothing happens.
        /// </summary>
        protected virtual void RegisterCustomStateMachineTransitions()
        {
            var slotGame = _container.GetService<reelengine.pcl.ISlotGame>();
            var extendedSpinsSlotGame = slotGame as IExtendedSpinsSlotGame;
            if (extendedSpinsSlotGame != null)
            {
                // A null extension list ends the method early, and an empty list simply adds no
                // transitions.
                var extensions = extendedSpinsSlotGame.GetSlotExtensions();
                if (extensions == null)
                {
                    return;
                }
                foreach (var extension in extensions)
                {
                    // Extensions that do not implement the interface for this exact TResponse are
                    // skipped, so an extension typed for another response type adds nothing here.
                    var extensionWithStateMachine = extension as ISlotExtensionWithStateMachine<TResponse>;
                    if (extensionWithStateMachine != null)
                    {
                        // The machine passes itself in, so the extension can refer to its public
                        // states, such as EndShortWinLines, when it builds its transition
                        // descriptions.
                        var transitions =
                            extensionWithStateMachine.RegisterStateMachineExtensionTransitions(this);
                        // An extension may return null to mean it has no transitions, and that
                        // case is skipped rather than iterated.
                        if (transitions != null)
                        {
                            foreach (var transition in transitions)
                            {
                                // Each description is registered through the same CreateTransition
                                // call the built-in graph uses, with its own From, To and factory.
                                CreateTransition(transition.From, transition.To, transition.Factory);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers the transition graph for the whole spin flow and calls the extension hook at
        /// the very end. Several state pairs are registered more than once with different
        /// transition types, for example Animation to ShortWinLines seven times and
        /// EndCollapseState to Animation six times, so the list is longer than the number of
        /// distinct edges.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Startup edges: from Init the machine can go to Scatter, Idle, FreeSpinsCompletion or
            // BonusRecovery, each built by its own init transition type.
            CreateTransition(Init, Scatter,
                (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle,
                (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion,
                (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            // FreeSpinsCompletion goes on to FreeSpinsRecovery, which in turn leads to Accelerate
            // or BonusRecovery further down.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery,
                (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Init, BonusRecovery,
                (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            // A second Init to FreeSpinsCompletion registration with a game-specific recovery
            // transition, which takes an extra true argument beyond the usual three.
            CreateTransition(Init, FreeSpinsCompletion,
                (s, r) => new GameSpecificComponents.Game147.Game147InitToFreeSpinsRecovery<TResponse>(s, RootState, r, true));
            CreateTransition(Idle, Bonus,
                (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            // Idle can start a spin directly through SpinTransition, the same transition type
            // RegularSpins uses to go to Accelerate.
            CreateTransition(Idle, Accelerate, 
                (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(Idle, BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(BeginRespin, Accelerate,
                (t, r) =>
                    new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // After Accelerate the flow either waits for the server through WaitRequest or goes
            // straight to WaitAccelerationComplete; both routes meet again at
            // WaitAccelerationComplete.
            CreateTransition(Accelerate, WaitRequest,
                (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete,
                (t, r) =>
                    new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete,
                (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // The only transition here that is given the service container as well as the usual
            // factory arguments.
            CreateTransition(WaitAccelerationComplete, VerifyBalance,
                (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stopping reaches Stop either directly or by way of ImmediatelyStop.
            CreateTransition(Stopping, ImmediatelyStop,
                (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stop leads to Animation, where the branches of the spin outcome begin.
            CreateTransition(Stop, Animation,
                (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            CreateTransition(Animation, RegularSpins,
                (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // Every outcome branch from Animation first goes into ShortWinLines, so each of these
            // transition types targets the same state. The special group names are passed only to
            // this first one.
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new SpecConditionStopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, 
                (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, 
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // GetService runs inside the lambda, so the spin parameters are fetched from the
            // container each time the factory builds the transition rather than once at
            // registration. The same holds for every other ISpinParams lookup in this method.
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // ShortWinLines always steps on to EndShortWinLines, and the next mode is chosen from
            // there.
            CreateTransition(ShortWinLines, EndShortWinLines,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // From EndShortWinLines the flow continues to regular spins, auto spins, free spins,
            // beginning or ending free spins, a bonus or a scatter. Each target has its own
            // transition type.
            CreateTransition(EndShortWinLines, RegularSpins,
                (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, AutoSpins,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, FreeSpins,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, EndFreeSpins,
                (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginBonus, 
                (s, r) => new Game122StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndShortWinLines, BeginScatter,
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // Animation can also finish the game by going to Final.
            CreateTransition(Animation, Final,
                (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Bonus flow runs BeginBonus, Bonus, EndBonus, then branches to the same set of
            // follow-up modes that EndShortWinLines offers.
            CreateTransition(BeginBonus, Bonus,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins,
                (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins,
                (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins,
                (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins,
                (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter,
                (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
            // The end of free spins shows EndFreeSpinsPopup, which leads to gamble or to
            // ReBuyFreeSpinsPopup. The rebuy popup can return to regular, auto or free spins, or
            // go back to ShortWinLines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble,
                (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup,
                (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins,
                (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins,
                (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines,
                (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            // Beginning free spins shows BeginFreeSpinsPopup before resuming into FreeSpins.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins,
                (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, Accelerate, 
                (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            // Gamble starts from RegularSpins here and from EndFreeSpinsPopup above, and it ends
            // in either Scatter or RegularSpins.
            CreateTransition(RegularSpins, StartGamble,
                (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter,
                (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, 
                (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // FreeSpins, FreeSpinsRecovery and AutoSpins each go to Accelerate, so every spinning
            // mode shares one acceleration path.
            CreateTransition(FreeSpins, Accelerate, 
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, 
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, BonusRecovery,
                (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            // Scatter flow runs BeginScatter, Scatter, EndScatter, then goes to a bonus, regular
            // spins, auto spins or the free-spin states.
            CreateTransition(BeginScatter, Scatter,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus,
                (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins,
                (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins,
                (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins,
                (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins,
                (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(AutoSpins, Accelerate, 
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Respin entry: Stop and ShortWinLines lead into the respin states, and Stop can also
            // go straight to Respin. From BeginRespin the flow returns to Accelerate, which closes
            // the respin loop.
            CreateTransition(Stop, ShortWinLines,
                (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin,
                (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin,
                (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // Collapse flow runs BeginCollapseState, CollapseState, EndCollapseState. The
            // shifting-collapse transition is registered from Stop and from ShortWinLines as well.
            CreateTransition(Stop, BeginCollapseState,
                (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines,
                (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState,
                (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            CreateTransition(BonusRecovery, Bonus,
                (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            // EndCollapseState branches to BeginFreeSpins, to Animation through several outcome
            // transitions, to Final, back to BeginCollapseState for another collapse round, or to
            // ShortWinLines.
            CreateTransition(EndCollapseState, BeginFreeSpins,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation,
                (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation,
                (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation,
                (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation,
                (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation,
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final,
                (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, 
                (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines,
                (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin uses the same outcome transitions as EndCollapseState. It can also return to
            // BeginRespin, which repeats the respin loop.
            CreateTransition(Respin, BeginFreeSpins,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final,
                (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(Respin, BeginRespin,
                (t, r) =>
                    new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
            // Called last, so every extension transition is registered after all built-in ones,
            // and the states those extensions look up already exist.
            RegisterCustomStateMachineTransitions();
        }
    }
}
