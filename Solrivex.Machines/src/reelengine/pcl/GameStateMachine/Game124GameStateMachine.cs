/*
 * A slot-game state machine for one game type, generic over its spin response. CreateTransitions
 * registers the graph the base machine walks: startup recovery from Init, a spin cycle from
 * Accelerate through Stop and Animation to ShortWinLines, and branches into bonus, scatter, free
 * spins, gamble, respin and collapse states. Each registration pairs a source and target state
 * with a factory lambda that builds the transition from its two arguments and RootState. DoStop
 * posts a StopEvent through a one-shot action sequence driven by the game object. IconEnumerator
 * lazily fetches and caches the reels engine's icon enumerator from the service container.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameStateMachine;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;
using System.Collections.Generic;

namespace reelengine.pcl.GameStateMachine
{
    public class Game124GameStateMachine<TResponse> : ReelEngine.GameStateMachine.GameStateMachine<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// Forwards every dependency unchanged to the base constructor and passes null for its
        /// sixth parameter; the class holds no state of its own beyond the cached icon enumerator.
        /// </summary>
        public Game124GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor, null)
        {
        }

        /// <summary>
        /// The main spin path is Idle or RegularSpins to Accelerate, then WaitRequest,
        /// WaitAccelerationComplete, VerifyBalance and Stopping, optionally through
        /// ImmediatelyStop, to Stop, Animation and ShortWinLines, from which the next mode is
        /// chosen. Several source and target pairs are registered more than once with different
        /// transition types; for example, Animation to ShortWinLines gets six.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Init leads to Scatter, Idle, FreeSpinsCompletion or Bonus (registered further down),
            // so a session can open directly inside a feature instead of at Idle.
            CreateTransition(Init, Scatter, (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            CreateTransition(Init, Idle, (t, r) => new InitToIdle<TResponse>(t, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (t, r) => new InitToCustomFreeSpinsRecovery<TResponse>(t, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // An interrupted free-spins round resumes here: FreeSpinsCompletion moves to
            // FreeSpinsRecovery, which then reposts into Accelerate like ordinary free spins.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(Init, Bonus, (t, r) => new InitToBonusRecovery<TResponse>(t, RootState, r));
            CreateTransition(Idle, Bonus, (t, r) => new IdleToBonus<TResponse>(t, RootState, r));
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            // A respin enters the spin cycle at Accelerate, the same point where Idle and
            // RegularSpins start a normal spin.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // Accelerate has two exits: through WaitRequest, which reposts into
            // WaitAccelerationComplete, or straight to WaitAccelerationComplete.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // This is the only transition built with the service container as well as the usual
            // arguments.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stopping goes to Stop either directly or through ImmediatelyStop, which uses
            // StopTransition before reposting to Stop.
            CreateTransition(Stopping, ImmediatelyStop, (t, r) => new StopTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            // These six registrations share one source and target and differ only in the
            // transition type, each named for the mode it leads toward: regular, bonus, auto,
            // custom free spins, begin custom free spins or end custom free spins.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            // The spin parameters service is looked up inside the lambda, so the lookup runs each
            // time the factory is called, not when this registration is made.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // ShortWinLines is the dispatch point after a spin's wins: it can lead to regular
            // spins, auto spins, free spins (begin, continue or end), bonus or scatter.
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // Animation can also go straight to Final, skipping ShortWinLines.
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // The bonus chain is BeginBonus, then Bonus, then EndBonus, each step a repost;
            // EndBonus then chooses the next mode.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
            // EndBonus to FreeSpins is registered three times, with BonusToFreeSpins,
            // BonusToCustomFreeSpins and BonusToBeginFreeSpins, and EndBonus to EndFreeSpins
            // twice.
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            // After free spins end, the popup leads either to the gamble or to a re-buy popup,
            // which can start regular, auto or new free spins.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // Free spins begin through a popup, and FreeSpins then reposts into Accelerate for
            // each spin of the round.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            // Gamble is reachable from RegularSpins and from the end-of-free-spins popup, and
            // returns to either Scatter or RegularSpins.
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // The scatter chain runs BeginScatter, Scatter, EndScatter, after which the round can
            // move on to bonus, regular, auto or free spins, or end free spins.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (t, r) => new ScatterToBonus<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (t, r) => new ScatterToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<reelengine.pcl.src.GameComponents.ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (t, r) => new ScatterToEndFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // A respin either runs through ShortWinLines to BeginRespin and then Accelerate, or
            // goes from Stop to Respin, which can loop back to BeginRespin.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // The collapse cycle runs BeginCollapseState, CollapseState, EndCollapseState, and
            // repeats through EndCollapseToBeginCollapse or by way of ShortWinLines to
            // BeginCollapseState.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            // The exits from EndCollapseState mirror the exits from Respin further down: begin
            // free spins, Animation under various mode-specific transitions, or Final.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, (s, r) => new EndCollapseToBeginCollapse<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(Respin, BeginRespin, (s, r) => new RespinToBeginRespinTransition<TResponse>(s, RootState, r));
            // These add custom free-spin variants of the EndScatter exits already registered above
            // for the same state pairs.
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));
            // A bonus can also start straight from Idle or RegularSpins without going through a
            // spin.
            CreateTransition(Idle, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToBeginFreeSpins<TResponse>(s, RootState, r));
        }

        /// <summary>
        /// Starts as null and is filled by the first successful read of IconEnumerator.
        /// </summary>
        private LongSpiningIconEnumerator _iconEnumerator;
        private LongSpiningIconEnumerator IconEnumerator
        {
            get
            {
                // The engine is cast directly, so an engine of another type throws; the enumerator
                // is cast with `as`, so a different enumerator type yields null, nothing is
                // cached, and the lookup runs again on the next read.
                if (_iconEnumerator == null)
                {
                    _iconEnumerator = ((ReelEngine.GameComponents.ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine).IconsEnumerator as LongSpiningIconEnumerator;
                }
                return _iconEnumerator;
            }
        }

        /// <summary>
        /// Rather than posting the StopEvent at once, this builds a two-step sequence on an
        /// ActionActivator and returns; the event is posted when the game object drives the
        /// sequence.
        /// </summary>
        public override void DoStop()
        {
            // The game object is the pulse source that drives the activator's actions.
            var pulse = _game;
            var actionActivator = new ActionActivator(pulse);
            var activationActions = new List<AbstractAction>();
            // Step one posts the StopEvent through the machine's normal event path.
            activationActions.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            activationActions.Add(new FuncIntervalAction(() =>
            {
                // The lambda captures the local variable rather than its value, so setting it to
                // null makes any later run of this step do nothing and stops the activator only
                // once.
                if (actionActivator != null)
                {
                    actionActivator.Stop();
                    actionActivator = null;
                }
            }, true));
            // The sequence must be assigned before Start so the activator has something to run.
            actionActivator.Action = new SequenceAction(activationActions);
            actionActivator.Start();
        }
    }
}
