/*
 * Sets up the spin state machine for game 127. CreateTransitions registers the state graph: each
 * CreateTransition call pairs a source and target state with a factory that builds the transition
 * object, bound to RootState, from its two lambda arguments. Some state pairs get several
 * factories that differ only in transition type. DoStop overrides stopping so that the StopEvent
 * is posted from a short action sequence run on the game. A private property lazily fetches the
 * reel engine's icon enumerator from the service container.
 */
using System.Collections.Generic;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameStateMachine;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127;

namespace reelengine.pcl.GameStateMachine
{
    /// <summary>
    /// TResponse must implement ISpinResponse; it is passed unchanged to the base machine and to
    /// every transition built here.
    /// </summary>
    public class Game127GameStateMachine<TResponse> : ReelEngine.GameStateMachine.GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        #region Fields

        /// <summary>
        /// Backing field for IconEnumerator; it stays null until the property is first read.
        /// </summary>
        private LongSpiningIconEnumerator _iconEnumerator;

        #endregion

        #region Properties

        private LongSpiningIconEnumerator IconEnumerator
        {
            // The engine provider is looked up, its GameEngine is cast to ReelsEngine (a direct
            // cast, so another engine type throws), and the enumerator is read with "as". If the
            // enumerator is not a LongSpiningIconEnumerator, null is cached, so the ?? runs the
            // lookup again on the next read.
            get => _iconEnumerator ?? (_iconEnumerator = ((ReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine).IconsEnumerator as LongSpiningIconEnumerator);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// All five dependencies go straight to the base constructor; this class adds no setup of
        /// its own.
        /// </summary>
        public Game127GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
                                       IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor)
            : base(container, game, pulse, responseProvider, connectionMonitor)
        {

        }

        #endregion

        /// <summary>
        /// Registers the whole transition table, grouped by phase. Factories that need ISpinParams
        /// resolve it inside the lambda, so the service is fetched each time the factory runs
        /// rather than once here.
        /// </summary>
        protected override void CreateTransitions()
        {
            /** Begin - New Default Transitions (copy from GameStateMachine) **/
            CreateTransition(Init, Scatter, (t, r) => new InitToScatter<TResponse>(t, RootState, r));
            // Init has four exits registered here: Scatter, Idle, FreeSpinsCompletion and Bonus.
            CreateTransition(Init, Idle, (t, r) => new InitToIdle<TResponse>(t, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion, (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));
            // FreeSpinsCompletion leads on to FreeSpinsRecovery, and FreeSpinsRecovery later leads
            // to Accelerate.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Init, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            // Start of the spin path: Accelerate is reached from Idle, RegularSpins, FreeSpins,
            // FreeSpinsRecovery, AutoSpins and BeginRespin.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // Accelerate has two exits: through WaitRequest to WaitAccelerationComplete, or
            // straight to WaitAccelerationComplete.
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // The only transition in this table that also receives the service container.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stopping reaches Stop either directly or by way of ImmediatelyStop.
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stop leads to Animation; its other exits, to ShortWinLines, Respin and
            // BeginCollapseState, are in the collapsing group below.
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            /** End - New Default Transitions **/

            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));

            // A game-specific transition, unlike the shared ones around it; it is the only
            // Animation exit that goes directly to RegularSpins.
            CreateTransition(Animation, RegularSpins, (s, r) => new Game127AnimationToRegularSpin<TResponse>(s, RootState, r));

            /** Begin - New Default Transitions (copy from GameStateMachine) **/
            // Short Win Lines Transition
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            // Animation to ShortWinLines has six factories in this method, each of a different
            // transition type.
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            // From ShortWinLines play continues to regular, auto or free spins, to the start or
            // end of free spins, or to bonus or scatter entry; respin and collapse exits are added
            // further down.
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, EndFreeSpins, (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));

            // Finalization transitions
            CreateTransition(Animation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            /** End - New Default Transitions **/

            /** Bonus transitions **/
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // The bonus runs BeginBonus, then Bonus, then EndBonus, and EndBonus fans out to the
            // spin modes and to scatter.
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
            // EndBonus to FreeSpins is registered here, above, and once more at the end of the
            // method, each time with a different transition type; EndBonus to EndFreeSpins
            // likewise has two.
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));

            /** Gamble transitions **/
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // After EndFreeSpinsPopup, play goes either to the gamble or to the rebuy popup.
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (t, r) => new StopToAutoSpin<TResponse>(t, RootState, r, _container.GetService<ISpinParams>()));
            // Both rebuy factories target BeginFreeSpins; they differ only in transition type.
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            // Free spins begin by way of a popup: BeginFreeSpins, then BeginFreeSpinsPopup, then
            // FreeSpins.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            // The gamble ends either in Scatter or back in RegularSpins.
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            /** Scatter transitions **/
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // The scatter runs BeginScatter, then Scatter, then EndScatter; EndScatter's free-spin
            // exits get a second factory each in the trigger group below.
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndFreeSpins<TResponse>(s, RootState, r));

            // Auto spins feed back into the spin path like the other spin modes.
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            /** Collapsing **/
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            // Respin loop: Stop or ShortWinLines go to BeginRespin, Stop goes to Respin, and
            // BeginRespin goes to Accelerate, so a respin runs the full spin path again.
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));

            // Collapse loop: BeginCollapseState, then CollapseState, then EndCollapseState, which
            // can return to BeginCollapseState for another cascade.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // Stop to ShortWinLines also has two factories: this one and the respin one above.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));

            // Collapsing exit transitions
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            // EndCollapseState and Respin have the same set of exits: BeginFreeSpins, six
            // factories into Animation, and Final, each with the same transition type; each also
            // has its own loop-back transition.
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // This self-loop lets a collapse follow another collapse without going back through
            // Stop.
            CreateTransition(EndCollapseState, BeginCollapseState, (s, r) => new EndCollapseToBeginCollapse<TResponse>(s, RootState, r));
            // Returns to ShortWinLines with the same transition type used from Stop, which keeps
            // the collapse and win-line display interleaved.
            CreateTransition(EndCollapseState, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));

            // Respin exit transition
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(Respin, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // Loops a finished respin back into BeginRespin, which then re-enters Accelerate.
            CreateTransition(Respin, BeginRespin, (s, r) => new RespinToBeginRespinTransition<TResponse>(s, RootState, r));

            // FreeSpins - Start/End Trigger transitions
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));

            // Bonus non-game state Transitions
            CreateTransition(Idle, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToBeginFreeSpins<TResponse>(s, RootState, r));
        }

        #region IGameStateMachine Members

        /// <summary>
        /// Stops by running a two-step action sequence on the game instead of posting StopEvent
        /// directly.
        /// </summary>
        public override void DoStop()
        {
            // Built on _game, so the sequence runs on that game's action activator.
            ActionActivator activator = new ActionActivator(_game);
            List<AbstractAction> actions = new List<AbstractAction>();

            // The first step posts the StopEvent; because of the sequence order this always
            // happens before the activator is stopped.
            actions.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            // The second step stops the activator that runs this very sequence. The closure
            // captures the local variable, so setting it to null inside the closure makes any
            // later run of this step do nothing and drops the reference.
            actions.Add(new FuncIntervalAction(() =>
            {
                if (activator != null)
                {
                    activator.Stop();
                    activator = null;
                }
            }, true));

            // The action must be assigned before Start, because Start runs whatever Action holds
            // at that moment.
            activator.Action = new SequenceAction(actions);
            activator.Start();
        }

        #endregion
    }

}
