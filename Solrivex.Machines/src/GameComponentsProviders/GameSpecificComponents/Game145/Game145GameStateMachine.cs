/*
 * Builds the spin-flow state machine for this game on top of the generic GameStateMachine: it adds
 * one extra response state, EndShortWinLines, and wires the transitions between the base states
 * and that state. A normal spin goes from Idle or a spin mode into Accelerate, waits for the
 * server response and the reel acceleration, verifies balance, stops, animates, shows short win
 * lines, and then leaves EndShortWinLines for regular, auto or free spins, bonus or scatter.
 * Respins loop from Respin back through BeginRespin to Accelerate, and cascades loop from
 * EndCollapseState back to BeginCollapseState. DoStop replaces the plain stop request: when the
 * current response carries a BonusGroup symbol group, it calls StopFirstReel on the game's stop
 * action instead of posting StopEvent.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    /// <summary>
    /// Generic over the spin response type so that CurrentResponse and every transition built below
    /// share the same TResponse that the response provider delivers.
    /// </summary>
    public class Game145GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Name given to CreateState for the extra state; keep it unique among the base state
        /// names.
        /// </summary>
        public const string EndShortWinLinesState = "EndShortWinLines";

        /// <summary>
        /// Assigned in СreateResponseStates, so it is null until the base machine runs that step.
        /// </summary>
        public ResponseState EndShortWinLines;

        /// <summary>
        /// Refreshed from the stop slot action provider on every DoStop call rather than cached at
        /// construction.
        /// </summary>
        private Game145StopAction _stopAction;

        /// <summary>
        /// Every argument, including the short win line group names, is handed to the base class
        /// unchanged; this subclass keeps no extra construction state.
        /// </summary>
        public Game145GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
        }

        /// <summary>
        /// Adds the game-specific state after the base ones, so CreateTransitions can refer to
        /// EndShortWinLines as well as every base state.
        /// </summary>
        protected override void СreateResponseStates()
        {
            // The base states must exist first; the transitions below use Init, Idle, Animation
            // and the others.
            base.СreateResponseStates();
            EndShortWinLines = CreateState(EndShortWinLinesState);
        }

        /// <summary>
        /// Each call registers a transition from a source state to a target state, with a factory
        /// lambda that receives two values (t or s, and r) and forwards them, with RootState, to
        /// the chosen transition class. Several pairs, such as Animation to ShortWinLines, get more
        /// than one transition class; the choice among them is left to those classes and to the
        /// base machine.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Start-up branches: Init can lead to Scatter, Idle, free spins completion or bonus
            // recovery, depending on the transition type.
            CreateTransition(Init, Scatter,
                (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            
            CreateTransition(Init, Idle,
                (t, r) => new InitToIdle<TResponse>(t, RootState, r));

            CreateTransition(Init, FreeSpinsCompletion, (t, r) => new InitToCustomFreeSpinsRecovery<TResponse>(t, RootState, r));
            
            // Recovered free spins resume through FreeSpinsRecovery, which later feeds Accelerate
            // like any other spin source.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            
            CreateTransition(Init, Bonus, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));

            CreateTransition(Idle, Bonus,
                (t, r) => new IdleToBonus<TResponse>(t, RootState, r));

            CreateTransition(Idle, Accelerate,
                (t, r) => new SpinTransition<TResponse>(t, RootState, r));

            // Respins re-enter the spin cycle at Accelerate through their own transition type.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));

            // Accelerate has two exits, WaitRequest and WaitAccelerationComplete; WaitRequest
            // itself then continues to WaitAccelerationComplete.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));

            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));

            // The only transition here that is given the service container, in addition to the
            // usual arguments.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(
                _container, t, RootState, r));

            // From VerifyBalance the flow is a plain chain, Stopping, then Stop (directly or
            // through ImmediatelyStop via StopTransition), then Animation.
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Stopping, ImmediatelyStop, (t, r) => new StopTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

            // After Animation the flow goes straight to RegularSpins, or to ShortWinLines through
            // one of several transition types covering regular, bonus, scatter, auto and free spin
            // outcomes.
            CreateTransition(Animation, RegularSpins, (t, r) => new StopToRegularSpin<TResponse>(t, RootState, r));
            // Uses the Game128 transition class and passes it _specialGroupNames.
            CreateTransition(Animation, ShortWinLines, (s, r) => new Game128StopToRegularSpin<TResponse>(s, RootState, r, _specialGroupNames));
            CreateTransition(Animation, ShortWinLines, (t, r) => new StopToBeginBonus<TResponse>(t, RootState, r));
            CreateTransition(Animation, ShortWinLines, (t, r) => new StopToBeginScatter<TResponse>(t, RootState, r));
            // Auto-spin transitions are given ISpinParams, fetched from the container each time
            // the factory runs.
            CreateTransition(Animation, ShortWinLines, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (t, r) => new StopToCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(Animation, ShortWinLines, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(Animation, ShortWinLines, (t, r) => new StopToEndCustomFreeSpin<TResponse>(t, RootState, r));
            // Short win lines always end in the extra EndShortWinLines state, which holds the
            // branch to the next game mode.
            CreateTransition(ShortWinLines, EndShortWinLines, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, RegularSpins, (t, r) => new ShortToRegular<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndShortWinLines, FreeSpins, (t, r) => new StopToCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // Ending free spins and starting a bonus from here use the Game122 transition classes.
            CreateTransition(EndShortWinLines, EndFreeSpins, (t, r) => new Game122StopToEndCustomFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, BeginBonus, (t, r) => new Game122StopToBeginBonus<TResponse>(t, RootState, r));
            CreateTransition(EndShortWinLines, BeginScatter, (t, r) => new StopToBeginScatter<TResponse>(t, RootState, r));
            
            // Animation can also end the round at Final.
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Bonus rounds run BeginBonus, Bonus, EndBonus, then branch to the same set of modes
            // as EndShortWinLines, using the Bonus-prefixed transition classes.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (t, r) => new BonusToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (t, r) => new BonusToCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (t, r) => new BonusToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (t, r) => new BonusToEndCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (t, r) => new BonusToBeginScatter<TResponse>(t, RootState, r));
            // Free spins end through two popups; from the rebuy popup the player can return to
            // regular or auto spins, start free spins again, or go to ShortWinLines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // Uses the Game122 transition class for the path from the rebuy popup to short win
            // lines.
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t, r) => new Game122EndFsToShortWinlines<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            // Regular spins can either spin again or enter the gamble feature, which leads on to
            // Scatter or back to RegularSpins.
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // Free, recovered and auto spins each go straight back to Accelerate.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Scatter runs BeginScatter, Scatter, EndScatter, then branches like the bonus end
            // state, using the Scatter-prefixed transition classes.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins, (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            
            // Respin entry: Stop leads to ShortWinLines and ShortWinLines to BeginRespin, both
            // with StopToBeginRespinTransition.
            CreateTransition(Stop, ShortWinLines,
                (t, r) => new StopToBeginRespinTransition<TResponse>(t, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, 
                (t, r) => new StopToBeginRespinTransition<TResponse>(t, RootState, r));
            
            // Stop can also go straight to Respin.
            CreateTransition(Stop, Respin, (t, r) => new StopToRespinTransition<TResponse>(t, RootState, r));
            
            // Cascade chain: BeginCollapseState, CollapseState, EndCollapseState.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            
            // Cascades may also pass through ShortWinLines first, both from Stop and from
            // EndCollapseState.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // After a cascade ends, the flow goes to BeginFreeSpins, to Final, or to Animation
            // through several transition types.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Repeats the cascade when EndCollapseToBeginCollapse applies, forming the collapse
            // loop.
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin exits mirror the EndCollapseState exits, with Respin to BeginRespin closing
            // the respin loop.
            CreateTransition(Respin, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(Respin, BeginRespin, (t, r) => new RespinToBeginRespinTransition<TResponse>(t, RootState, r));
        }

        /// <summary>
        /// Runs when a stop is requested. It decides between a partial stop for bonus-group
        /// responses and the normal StopEvent.
        /// </summary>
        public override void DoStop()
        {
            // Fetches the stop slot action provider and casts it with as to
            // Game145StopSlotActionProvider, then reads its StopAction.
            _stopAction = (_container.GetService<IStopSlotActionProvider>() as Game145StopSlotActionProvider).StopAction;
            
            // A null SpecialSymbolGroups list counts as having no bonus group; otherwise any group
            // whose Type equals "BonusGroup" selects this branch.
            if (CurrentResponse.SpecialSymbolGroups != null && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "BonusGroup"))
            {
                // Calls DisableSpinButton on the spin view controller with false before stopping.
                var spin = _container.GetService<SpinViewController>();
                spin.DisableSpinButton(false);
                
                // Hands the stop to the game's stop action, which only gets a StopFirstReel call
                // here.
                _stopAction.StopFirstReel();
                
                // Returning here means no StopEvent is posted for this response.
                return;
            }
            
            // Without a bonus group, the stop goes through the state machine as a StopEvent.
            PostEvent(new StopEvent());
        }
    }
}
