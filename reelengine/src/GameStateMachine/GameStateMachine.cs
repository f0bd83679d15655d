/*
 * Builds and drives the slot game's spin flow as a hierarchical state machine under one
 * ExclusiveState root, with TResponse being the spin result type. The constructor creates the
 * suspend states, then the response states, then wires every transition between them, and each
 * transition receives one shared ResponseHolder that carries the current and previous response.
 * Callers load a first response with InitResponse, then call DoStart, and after that steer the
 * machine through the Do*, ToBonus and Resume methods. Each of these only posts an event, which is
 * delivered to the root through ContextMarshaller. Dispose releases the transitions that were
 * registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameStateMachine.States;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;

namespace ReelEngine.GameStateMachine
{
    /// <summary>
    /// Generic over the response type so every state and transition shares one strongly typed
    /// ResponseHolder. Disposing releases the transitions but does not stop the root state;
    /// Interrupt does that.
    /// </summary>
    public class GameStateMachine<TResponse> : IDisposable where TResponse : ISpinResponse
    {
        protected readonly Game _game;
        protected readonly ISlotGame _slotGame;
        protected readonly IResponseProvider<TResponse> _responseProvider;
        /// <summary>
        /// A single instance, created in the constructor and passed to Accelerate, MakeRequest and
        /// every transition factory, so a response stored here is the one all of them read.
        /// </summary>
        protected readonly ResponseHolder<TResponse> _responseHolder;
        /// <summary>
        /// Parent of every state created below, since CreateState, CreateSuspendState, Accelerate
        /// and MakeRequest all receive it as their first argument. It carries the frame pulse
        /// passed to the constructor.
        /// </summary>
        public readonly ExclusiveState RootState;
        protected readonly ServiceContainer _container;
        protected readonly IConnectionMonitor _connectionMonitor;
        protected readonly ISpinParams _spinParams;
        /// <summary>
        /// Stored as given and may be null, because the constructor parameter defaults to null.
        /// </summary>
        protected List<string> _specialGroupNames;

        /// <summary>
        /// Created by CreateSuspendState. Idle and RegularSpins are the two states that
        /// CanProcessSpinRequest treats as ready for a spin.
        /// </summary>
        public SuspendState Idle;
        public SuspendState BeginFreeSpinsPopup;
        public SuspendState EndFreeSpinsPopup;
        public SuspendState ReBuyFreeSpinsPopup;
        public SuspendState Bonus;
        public SuspendState EndBonus;
        public SuspendState EndScatter;
        public SuspendState RegularSpins;
        public SuspendState Scatter;

        /// <summary>
        /// Created by CreateState, except Accelerate and MakeRequest, which are built with the
        /// response provider as well.
        /// </summary>
        public ResponseState WaitRequest;
        public ResponseState WaitAccelerationComplete;
        [Obsolete("Replaced with Accelerate state")]
        public MakeRequest<TResponse> MakeRequest;
        public ResponseState Init;
        public ResponseState InitCompleted;
        public ResponseState FreeSpinsRecovery;
        public ResponseState FreeSpinsCompletion;
        public AccelerateState<TResponse> Accelerate;
        public ResponseState Stop;
        public ResponseState BonusRecovery;
        public ResponseState Animation;
        public ResponseState EndAnimation;
        public ResponseState ShortWinLines;
        public ResponseState VerifyBalance;
        public ResponseState Stopping;
        public ResponseState ImmediatelyStop;
        public ResponseState BeginFreeSpins;
        public ResponseState EndFreeSpins;
        public ResponseState BeginBonus;
        public ResponseState AutoSpins;
        public ResponseState FreeSpins;
        public ResponseState BeginScatter;
        public ResponseState CollapseState;
        public ResponseState BeginCollapseState;
        public ResponseState EndCollapseState;
        public ResponseState BeginRespin;
        public ResponseState Respin;
        public ResponseState Final;
        public ResponseState StartGamble;

        /// <summary>
        /// Reads and writes go straight to the shared holder, so a value set here is what
        /// transitions see on their next evaluation.
        /// </summary>
        public virtual TResponse CurrentResponse
        {
            get { return _responseHolder.CurrentResponse; }
            set { _responseHolder.CurrentResponse = value; }
        }

        public virtual TResponse PreviousResponse
        {
            get { return _responseHolder.PreviousResponse; }
            set { _responseHolder.PreviousResponse = value; }
        }

        /// <summary>
        /// False when no spin parameters were resolved, rather than throwing.
        /// </summary>
        public bool IsAutoSpins => _spinParams != null && _spinParams.AutoSpin;

        protected readonly List<IDisposable> _disposables = new List<IDisposable>();

        /// <summary>
        /// Resolves ISlotGame and ISpinParams from the container at construction time. The call
        /// order of the three Create methods matters: CreateTransitions reads the state fields, so
        /// a state that is not yet created would reach CreateTransition as null, and a null source
        /// would throw on AddTransition.
        /// </summary>
        public GameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, List<string> specialGroupNames = null)
        {
            _specialGroupNames = specialGroupNames;
            _container = container;
            _slotGame = _container.GetService<ISlotGame>();
            _connectionMonitor = connectionMonitor;
            _game = game;
            _responseProvider = responseProvider;
            _responseHolder = new ResponseHolder<TResponse>();
            _spinParams = _container.GetService<ISpinParams>();
            _slotGame = _container.GetService<ISlotGame>();
            RootState = new ExclusiveState { FramePulse = pulse };
            CreateSuspendStates();
            СreateResponseStates();
            CreateTransitions();
        }

        /// <summary>
        /// Each source state receives its transitions in the order listed here. Several sources
        /// have more than one outgoing transition, for example EndAnimation, EndBonus, EndScatter,
        /// EndCollapseState and Respin, and some pairs repeat with different transition classes, so
        /// the class passed to the factory decides the condition for that edge. The startup path
        /// runs Init to InitCompleted, which branches to Scatter, Idle, FreeSpinsCompletion or
        /// Bonus.
        /// </summary>
        protected virtual void CreateTransitions()
        {
            CreateTransition(Init, InitCompleted, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, Scatter, (s, r) => new InitToScatter<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, Idle, (s, r) => new InitToIdle<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, FreeSpinsCompletion, (s, r) => new InitToFreeSpinsRecovery<TResponse>(s, RootState, r));
            // Free-spin recovery continues from FreeSpinsCompletion to FreeSpinsRecovery, which
            // goes on to Accelerate further down.
            CreateTransition(FreeSpinsCompletion, FreeSpinsRecovery, (s, r) => new ResumeTransition<TResponse>(s, RootState, r));
            CreateTransition(InitCompleted, Bonus, (s, r) => new InitToBonusRecovery<TResponse>(s, RootState, r));
            // Idle can start a bonus, a spin through Accelerate, or custom free spins.
            // RegularSpins gets the same custom free-spin edge on the next line.
            CreateTransition(Idle, Bonus, (s, r) => new IdleToBonus<TResponse>(s, RootState, r));
            CreateTransition(Idle, Accelerate, (t, r) => new SpinTransition<TResponse>(t, RootState, r));
            CreateTransition(Idle, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, BeginFreeSpins, (s, r) => new StopToBeginCustomFreeSpins<TResponse>(s, RootState, r));
            // The spin pipeline: Accelerate reaches WaitAccelerationComplete either directly or
            // through WaitRequest. It then goes through VerifyBalance to Stopping, and Stopping
            // reaches Stop either directly or through ImmediatelyStop.
            CreateTransition(BeginRespin, Accelerate, (t, r) => new BeginRespinToAccelerate<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitRequest, (t, r) => new WaitResponseEventTransition<TResponse>(t, RootState, r));
            CreateTransition(WaitRequest, WaitAccelerationComplete, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Accelerate, WaitAccelerationComplete, (t, r) => new AccelerateToWaitAccelerationComplete<TResponse>(t, RootState, r));
            // This is the only transition here that is built with the service container in
            // addition to the target and holder.
            CreateTransition(WaitAccelerationComplete, VerifyBalance, (t, r) => new WaitAccelerationCompleteTransition<TResponse>(_container, t, RootState, r));
            CreateTransition(VerifyBalance, Stopping, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stopping, ImmediatelyStop, (s, r) => new StopTransition<TResponse>(s, RootState, r));
            CreateTransition(Stopping, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(ImmediatelyStop, Stop, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // After reels stop, the flow runs through Animation to EndAnimation, which then fans
            // out to free spins, regular spins, short win lines, bonus, scatter or Final.
            CreateTransition(Stop, Animation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            CreateTransition(Animation, EndAnimation, (s, r) => new RepostEventTransition<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, RegularSpins, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            // ISpinParams is fetched from the container again at each factory call here and below,
            // instead of reusing the _spinParams field.
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndAnimation, ShortWinLines, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, RegularSpins, (s, r) => new ShortToRegular<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ShortWinLines, FreeSpins, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, EndFreeSpins, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, BeginScatter, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndAnimation, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            // The bonus round runs BeginBonus, Bonus, EndBonus, and EndBonus exits to regular,
            // auto or free spins, or to free-spin start or end, or to scatter.
            CreateTransition(BeginBonus, Bonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Bonus, EndBonus, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndBonus, RegularSpins, (s, r) => new BonusToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndBonus, FreeSpins, (s, r) => new BonusToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginFreeSpins, (s, r) => new BonusToBeginFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, EndFreeSpins, (s, r) => new BonusToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndBonus, BeginScatter, (s, r) => new BonusToBeginScatter<TResponse>(s, RootState, r));
            // The end of free spins shows EndFreeSpinsPopup. From there the game may start a
            // gamble or move to the rebuy popup, which leads back to regular, auto or new free
            // spins.
            CreateTransition(EndFreeSpins, EndFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(EndFreeSpinsPopup, ReBuyFreeSpinsPopup, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, RegularSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            CreateTransition(ReBuyFreeSpinsPopup, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(ReBuyFreeSpinsPopup, BeginFreeSpins, (t, r) => new StopToBeginFreeSpin<TResponse>(t, RootState, r));
            // The start of free spins shows BeginFreeSpinsPopup before FreeSpins, and the popup
            // leaves through a ResumeTransition.
            CreateTransition(BeginFreeSpins, BeginFreeSpinsPopup, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(BeginFreeSpinsPopup, FreeSpins, (t, r) => new ResumeTransition<TResponse>(t, RootState, r));
            // Besides Idle, RegularSpins is the other suspend state that can spin or open a
            // gamble. A gamble returns to Scatter or RegularSpins.
            CreateTransition(RegularSpins, Accelerate, (s, r) => new SpinTransition<TResponse>(s, RootState, r));
            CreateTransition(RegularSpins, StartGamble, (t, r) => new StartGambleTransition<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, Scatter, (t, r) => new StartGambleToScatter<TResponse>(t, RootState, r));
            CreateTransition(StartGamble, RegularSpins, (t, r) => new StartGambleToRegularSpins<TResponse>(t, RootState, r));
            // FreeSpins, FreeSpinsRecovery and AutoSpins re-enter the spin pipeline with a plain
            // RepostEventTransition, which makes each spin loop back to Accelerate.
            CreateTransition(FreeSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(FreeSpinsRecovery, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // The scatter sequence runs BeginScatter, Scatter, EndScatter, and EndScatter then
            // branches to bonus, regular, auto or free spins, or to the end of free spins.
            CreateTransition(BeginScatter, Scatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Scatter, EndScatter, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(EndScatter, BeginBonus, (s, r) => new ScatterToBonus<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, RegularSpins, (s, r) => new ScatterToRegularSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, AutoSpins, (s, r) => new StopToAutoSpin<TResponse>(s, RootState, r, _container.GetService<ISpinParams>()));
            CreateTransition(EndScatter, FreeSpins, (s, r) => new ScatterToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndScatter, EndFreeSpins, (s, r) => new ScatterToEndFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(AutoSpins, Accelerate, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            // Respin and collapse branches leave from Stop and from ShortWinLines. ShortWinLines
            // can lead to BeginRespin, and BeginRespin leads back to Accelerate as wired above.
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginRespin, (s, r) => new StopToBeginRespinTransition<TResponse>(s, RootState, r));
            CreateTransition(Stop, Respin, (s, r) => new StopToRespinTransition<TResponse>(s, RootState, r));
            // BeginCollapseState to CollapseState to EndCollapseState. Together with the
            // EndCollapseState to BeginCollapseState edge below, this forms a cycle that can run
            // several collapse passes before leaving.
            CreateTransition(Stop, BeginCollapseState, (s, r) => new StopToBeginCollapseState<TResponse>(s, RootState, r));
            CreateTransition(BeginCollapseState, CollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(CollapseState, EndCollapseState, (t, r) => new RepostEventTransition<TResponse>(t, RootState, r));
            CreateTransition(Stop, ShortWinLines, (s, r) => new StopToShiftingCollapse<TResponse>(s, RootState, r));
            CreateTransition(ShortWinLines, BeginCollapseState, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // EndCollapseState has the same set of exit transition classes as EndAnimation, but
            // most of them target Animation instead of the named destination.
            CreateTransition(EndCollapseState, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(EndCollapseState, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, ShortWinLines, (t, r) => new StopToShiftingCollapse<TResponse>(t, RootState, r));
            // Respin mirrors the EndCollapseState exits. Its last edge goes to BeginRespin, which
            // closes a Respin, BeginRespin, Accelerate loop.
            CreateTransition(Respin, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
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
        /// The factory receives the target state and the shared holder and builds the transition,
        /// which is then attached to the source. Each product must be assignable to
        /// RepostEventTransition&lt;TResponse&gt; and to IDisposable, since it is kept in
        /// _disposables for Dispose.
        /// </summary>
        protected void CreateTransition(BaseState from, BaseState to, Func<BaseState, ResponseHolder<TResponse>, RepostEventTransition<TResponse>> factory)
        {
            var transition = factory(to, _responseHolder);
            from.AddTransition(transition);
            _disposables.Add(transition);
        }

        /// <summary>
        /// Every state here is a ResponseState parented to RootState, with the string passed as its
        /// id.
        /// </summary>
        protected virtual void СreateResponseStates()
        {
            Init = CreateState("initGame");
            InitCompleted = CreateState("initGameCompleted");
            // Accelerate is the response state given the response provider, so this is where the
            // shown code connects request handling to the holder.
            Accelerate = new AccelerateState<TResponse>(RootState, _responseProvider, _responseHolder, "accelerate");
            FreeSpinsRecovery = CreateState("freeSpinRecovery");
            FreeSpinsCompletion = CreateState("freeSpinsCompletion");
            Stopping = CreateState("stopping");
            ImmediatelyStop = CreateState("immediatelyStop");
            Stop = CreateState("stop");
            Animation = CreateState("animation");
            EndAnimation = CreateState("endAnimation");
            ShortWinLines = CreateState("ShortWinLines");
            VerifyBalance = CreateState("VerifyBalance");
            BeginFreeSpins = CreateState("beginFreeSpins");
            EndFreeSpins = CreateState("endOfFreeSpins");
            BeginBonus = CreateState("beginBonus");
            AutoSpins = CreateState("AutoSpin");
            FreeSpins = CreateState("freeSpin");
            BeginScatter = CreateState("beginScatter");
            StartGamble = CreateState("StartGamble");
            // Start on RootState enters Init. This is set here, while the states are built, so it
            // is in place before DoStart.
            RootState.InitialState = Init;
            CollapseState = CreateState("Collapse");
            BeginCollapseState = CreateState("BeginCollapse");
            EndCollapseState = CreateState("EndCollapse");
            BeginRespin = CreateState("BeginRespin");
            Respin = CreateState("Respin");
            WaitRequest = CreateState("waitRequest");
            WaitAccelerationComplete = CreateState("waitAccelerationcomplete");
            Final = CreateState("Final");
            BonusRecovery = CreateState("bonusRecovery");
        }

        protected virtual void CreateSuspendStates()
        {
            Idle = CreateSuspendState("idle");
            // Built with the provider and holder like Accelerate, though with the makeRequest id.
            MakeRequest = new MakeRequest<TResponse>(RootState, _responseProvider, _responseHolder, "makeRequest");
            BeginFreeSpinsPopup = CreateSuspendState("beginFreeSpinsPopup");
            EndFreeSpinsPopup = CreateSuspendState("endFreeSpinsPopup");
            ReBuyFreeSpinsPopup = CreateSuspendState("reBuyFreeSpinsPopup");
            Bonus = CreateSuspendState("bonus");
            EndBonus = CreateSuspendState("endBonus");
            EndScatter = CreateSuspendState("endScatter");
            RegularSpins = CreateSuspendState("regularSpin");
            Scatter = CreateSuspendState("scatter");
        }

        /// <summary>
        /// The Do* and ToBonus methods only post an event. Whether a transition actually fires
        /// depends on the active state having an outgoing transition that reacts to that event.
        /// </summary>
        public virtual void DoSpin()
        {
            PostEvent(new SpinRequestEvent());
        }

        public virtual void DoStop()
        {
            PostEvent(new StopEvent());
        }

        public virtual void DoStartGamble()
        {
            PostEvent(new StartGambleRequestEvent());
        }

        public virtual void DoGamble(bool success)
        {
            PostEvent(new GambleRequestEvent(success));
        }

        public virtual void ToBonus()
        {
            PostEvent(new BonusEvent());
        }

        /// <summary>
        /// Must be called before DoStart, or the start event carries the holder's default response.
        /// </summary>
        public virtual void InitResponse(TResponse response)
        {
            _responseHolder.CurrentResponse = response;
        }

        /// <summary>
        /// Starts the root, which enters Init, then posts a ResponseEvent carrying the response set
        /// by InitResponse. That event is what the startup transitions out of Init and
        /// InitCompleted receive.
        /// </summary>
        public virtual void DoStart()
        {
            RootState.Start();
            PostEvent(new ResponseEvent<TResponse>(_responseHolder.CurrentResponse));
        }

        /// <summary>
        /// Stops the root state without disposing transitions, so Dispose is still needed to
        /// release them.
        /// </summary>
        public virtual void Interrupt()
        {
            if (RootState != null)
            {
                RootState.Stop();
            }
        }

        /// <summary>
        /// True only when Idle or RegularSpins is among the active states. Those are exactly the
        /// two states wired to Accelerate through SpinTransition.
        /// </summary>
        public virtual bool CanProcessSpinRequest()
        {
            var activeStates = RootState.GetActiveStates();
            return activeStates.Contains<AbstractState>(Idle) || activeStates.Contains<AbstractState>(RegularSpins);
        }

        /// <summary>
        /// Requires both the root status value checked here and at least one active state. A root
        /// that has that status but no active child returns false.
        /// </summary>
        public bool IsStateMachineInit()
        {
            var activeStates = RootState.GetActiveStates();
            return RootState.Status == (StateStatus)3 && activeStates.Count > 0;
        }

        /// <summary>
        /// Posts the holder's current response again as a ResumeEvent, which the ResumeTransition
        /// edges, such as those from the popups and FreeSpinsCompletion, are built around.
        /// </summary>
        public void Resume()
        {
            PostEvent(new ResumeEvent<TResponse>(_responseHolder.CurrentResponse));
        }

        /// <summary>
        /// Every trigger funnels through here. RootState.SendEvent runs inside the action handed to
        /// ContextMarshaller.MarshalAsync with _game, not directly on the caller's stack, so the
        /// caller should not assume the state has changed when this returns.
        /// </summary>
        protected void PostEvent(Pulse.Events.Event e)
        {
            ContextMarshaller.MarshalAsync(_game, new Action(() => RootState.SendEvent(e)));
        }

        protected ResponseState CreateState(string id)
        {
            return new ResponseState(RootState, id);
        }

        private SuspendState CreateSuspendState(string id)
        {
            return new SuspendState(RootState, id);
        }

        /// <summary>
        /// Disposes every transition registered by CreateTransition, then clears the list, so a
        /// second call disposes nothing. States and the root are left as they are.
        /// </summary>
        public void Dispose()
        {
            foreach (var disposable in _disposables)
            {
                disposable.Dispose();
            }
            _disposables.Clear();
        }
    }
}
