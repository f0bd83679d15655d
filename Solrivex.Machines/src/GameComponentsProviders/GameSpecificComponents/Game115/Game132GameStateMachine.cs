/*
 * Builds the state graph for one slot game by overriding the base state machine's
 * CreateTransitions. For each pair of states it registers a factory lambda that builds the
 * transition object, and every factory is handed RootState. The graph covers leaving Init for an
 * in-progress feature or for Idle, and the main spin path Idle or RegularSpins, Accelerate,
 * VerifyBalance, Stopping, Stop, Animation. It also covers the branches to free spins, bonus,
 * scatter, gamble, respin and collapsing reels. DoStop separately drives a stop by posting a
 * StopEvent from a short action sequence run on the game.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;
using Pulse.Fsm;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115.Transitions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    /// <summary>
    /// Generic over the spin response type, so that every transition it builds uses the same
    /// TResponse that the response provider is typed for.
    /// </summary>
    internal class Game132GameStateMachine<TResponse> : GameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        
        /// <summary>
        /// The five arguments go to the base unchanged, with null for the base constructor's sixth
        /// parameter.
        /// </summary>
        public Game132GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider,IConnectionMonitor connectionMonitor) :
            base(container, game, pulse, responseProvider,connectionMonitor, null) { }

        /// <summary>
        /// Only registrations happen here. The GetService&lt;ISpinParams&gt;() calls sit inside the
        /// lambdas, so they resolve the service each time a factory is invoked, not once at setup.
        /// </summary>
        protected override void CreateTransitions()
        {
            // Free spins begin from RegularSpins and Idle through the same
            // StopToBeginCustomFreeSpins type, which ShortWinLines and ReBuyFreeSpinsPopup also
            // use further down.
            CreateTransition(RegularSpins, BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // Init fans out to Scatter, Idle, FreeSpinsCompletion and Bonus, so the machine can
            // leave Init straight into a feature as well as into Idle.
            CreateTransition(Init, Scatter,
                (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(Init, Idle,
                (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(Init, FreeSpinsCompletion,
                (s, r) => new InitToCustomFreeSpinsRecovery<TResponse>(s, RootState, r));

            // FreeSpinsCompletion leads only to FreeSpinsRecovery, which reaches Accelerate
            // further down, so this route rejoins the normal spin path.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery,
                (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(Init, Bonus,
                (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));

            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            // Idle and RegularSpins both enter Accelerate with SpinTransition, while FreeSpins,
            // AutoSpins and FreeSpinsRecovery use RepostEventTransition instead.
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));

            CreateTransition(BeginRespin, Accelerate,
                (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            // Accelerate has two exits to WaitAccelerationComplete: through WaitRequest, or
            // directly.
            CreateTransition(Accelerate, WaitRequest,
                (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete,
                (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // Takes _container as its first argument, unlike the two Game132 transitions further
            // down, which take it last.
            CreateTransition(WaitAccelerationComplete, VerifyBalance,
                (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stopping reaches Stop either directly or through ImmediatelyStop, and both of those
            // routes repost the event.
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Stop has several outgoing edges: Animation here, and further down ShortWinLines
            // twice, Respin and BeginCollapseState.
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));

            CreateTransition(Animation, RegularSpins,
                (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // Seven different transition types share the single Animation-to-ShortWinLines pair,
            // each named for the mode the round moves to. The same pattern recurs for
            // EndCollapseState and Respin to Animation below.
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // StopToAutoSpin always gets ISpinParams from the container, here and from
            // EndAnimation, ShortWinLines, EndBonus, ReBuyFreeSpinsPopup and EndScatter.
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(Animation, ShortWinLines,
                (s, r) => new StopToEndCustomFreeSpin<TResponse>(s, RootState, r));

            // Game132AnimationToEndAnimation receives the whole container as a fourth argument
            // rather than a single resolved service.
            CreateTransition(Animation, EndAnimation,
                (s, r) => new Game132AnimationToEndAnimation<TResponse>(s, RootState, r, _container));
            // EndAnimation largely mirrors Animation's exits, but uses the StopToBeginFreeSpin,
            // StopToFreeSpins and StopToEndFreeSpin types, whereas Animation uses the Custom
            // variants.
            CreateTransition(EndAnimation, BeginFreeSpins,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, RegularSpins,
                (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, EndFreeSpins,
                (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginBonus,
                (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginScatter,
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            // Final is reached only through StopToFinal, from EndAnimation, Animation,
            // EndCollapseState and Respin.
            CreateTransition(EndAnimation, Final,
                (s, r) => new StopToFinal<TResponse>(s, RootState, r));


            // After a spin, ShortWinLines leads back to regular, auto or free spins, on into
            // bonus, scatter, a respin or a collapse, and back to Stop at the end of this method.
            // ShortToRegular also takes ISpinParams.
            CreateTransition(ShortWinLines, RegularSpins,
                (s, r) => new ShortToRegular<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins,
                (s, r) => new StopToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginFreeSpins,
                (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // The ShortWinLines edges to EndFreeSpins and BeginBonus use the Game122-prefixed
            // types, while other states reach those targets with different transition types.
            CreateTransition(ShortWinLines, EndFreeSpins,
                (s, r) => new Game122StopToEndCustomFreeSpin<TResponse>(s,RootState,r));
            CreateTransition(ShortWinLines, BeginBonus,
                (s, r) => new Game122StopToBeginBonus<TResponse>(s,RootState,r));

            CreateTransition(ShortWinLines, BeginScatter,
                (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));

            CreateTransition(Animation, Final,
                (s, r) => new StopToFinal<TResponse>(s, RootState, r));

            // Bonus is entered from Init, Idle and BeginBonus. It leaves only to EndBonus, which
            // then chooses among regular spins, auto spins, free spins, beginning or ending free
            // spins, and scatter.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(Bonus, EndBonus,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (t, r) => new BonusToRegularSpins<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));

            // After free spins end, the popup leads to gamble or to a rebuy popup. The rebuy popup
            // can start another free-spin round, or return to regular spins, auto spins or
            // ShortWinLines.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t,r)=>new ResumeTransition<TResponse>(t,RootState,r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s,r)=>new StopToAutoSpin<TResponse>(s,RootState,r,_container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginCustomFreeSpins<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, ShortWinLines, (t,r)=>new Game122EndFsToShortWinlines<TResponse>(t,RootState,r));

            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // BeginFreeSpinsPopup opens FreeSpins with ResumeTransition, the same type used after
            // FreeSpinsCompletion and on the rebuy popup's way in and its edge to RegularSpins.
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            // Gamble is entered from RegularSpins and EndFreeSpinsPopup, and leaves either to
            // Scatter or back to RegularSpins.
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t,RootState,r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t,RootState,r));
            CreateTransition(FreeSpins, Accelerate,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            CreateTransition(FreeSpinsRecovery, Accelerate,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginScatter, Scatter,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));

            // Scatter leaves only to EndScatter. EndScatter picks the next mode much as EndBonus
            // does, except that it can go to BeginBonus where EndBonus goes to BeginScatter.
            CreateTransition(Scatter, EndScatter,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus,
                (t, r) => new ScatterToBonus<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, RegularSpins,
                (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins,
                (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r,_container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins,
                (s, r) => new ScatterToCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, BeginFreeSpins,
                (s, r) => new ScatterToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins,
                (s, r) => new ScatterToEndCustomFreeSpins<TResponse>(s, RootState, r));


            CreateTransition(AutoSpins, Accelerate,
                (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            
            // Stop-to-ShortWinLines is registered twice, with StopToBeginRespinTransition here and
            // StopToShiftingCollapse further down, so one pair carries both the respin and the
            // collapse route.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));

            // The collapse route runs BeginCollapseState, CollapseState and EndCollapseState, and
            // can loop from EndCollapseState back to BeginCollapseState. The respin route loops
            // through BeginRespin and Accelerate.
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, BeginCollapseState,
                (s,r)=>new StopToBeginCollapseState<TResponse>(s,RootState,r));
            CreateTransition(BeginCollapseState, CollapseState, (t,r)=>new RepostEventTransition<TResponse>(t,RootState,r));
            CreateTransition(CollapseState, EndCollapseState, (t,r)=>new RepostEventTransition<TResponse>(t,RootState,r));

            CreateTransition(Stop, ShortWinLines,
                (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState,(t, r) => new StopToShiftingCollapse<TResponse>(t,RootState,r));

            // Like Respin below, EndCollapseState has six transition types for its single pair to
            // Animation, plus direct exits to BeginFreeSpins, Final, BeginCollapseState and
            // ShortWinLines.
            CreateTransition(EndCollapseState, BeginFreeSpins,
                (s,r)=>new StopToBeginFreeSpin<TResponse>(s,RootState,r));
            CreateTransition(EndCollapseState, Animation,
                (s,r)=>new StopToBeginFreeSpin<TResponse>(s,RootState,r));
            CreateTransition(EndCollapseState, Animation,
                (s,r)=>new StopToRegularSpin<TResponse>(s,RootState,r));
            CreateTransition(EndCollapseState, Animation,
                (s,r)=>new StopToFreeSpins<TResponse>(s,RootState,r));
            CreateTransition(EndCollapseState, Animation,
                (s,r)=>new StopToEndFreeSpin<TResponse>(s,RootState,r));
            CreateTransition(EndCollapseState, Animation,
                (s,r)=>new StopToBeginBonus<TResponse>(s,RootState,r));
            CreateTransition(EndCollapseState, Animation,
                (s,r)=>new StopToBeginScatter<TResponse>(s,RootState,r));

            CreateTransition(EndCollapseState, Final,
                (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState,
                (t,r)=>new EndCollapseToBeginCollapse<TResponse>(t,RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines,
                (t,r)=>new StopToShiftingCollapse<TResponse>(t,RootState,r));

            CreateTransition(Respin, BeginFreeSpins,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(Respin, Animation,
                (s,r)=>new StopToRegularSpin<TResponse>(s,RootState,r));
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

            // This closes the respin loop, since BeginRespin goes straight back to Accelerate.
            CreateTransition(Respin, BeginRespin,
                (s, r) => new RespinToBeginRespinTransition<TResponse>(s, RootState, r));
            // Sends ShortWinLines back to Stop. Like Game132AnimationToEndAnimation, this
            // transition takes the container as its last argument.
            CreateTransition(ShortWinLines, Stop, (s, r) => new
                Game132EndAnimationToStop<TResponse>(s, RootState, r, _container));
        }

        /// <summary>
        /// Runs a two-step SequenceAction on an ActionActivator bound to _game. The first step
        /// posts StopEvent to this machine, and the second stops the activator and clears the
        /// variable.
        /// </summary>
        public override void DoStop()
        {
            var activator = new ActionActivator(_game);

            var seq = new List<AbstractAction>();
            seq.Add(new FuncIntervalAction(() => PostEvent(new StopEvent()), true));
            seq.Add(new FuncIntervalAction(() =>
            {
                // The lambda captures the activator variable rather than its value, so this step
                // sees the activator created above. Setting it to null makes any later run of this
                // step skip stopping it again.
                if (activator != null)
                {
                    activator.Stop();
                    activator = null;
                }
            }, true));

            // The sequence is attached before Start, so nothing, including the StopEvent post,
            // runs until the activator is started here.
            activator.Action = new SequenceAction(seq);
            activator.Start();
        }
    }
}
