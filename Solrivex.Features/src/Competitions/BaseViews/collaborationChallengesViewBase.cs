/*
 * Wraps a scene subtree built elsewhere, adds it as a child of a new node, and binds named nodes
 * beneath it to typed fields during construction. Construction either binds every field or throws
 * ViewVerificationException, so the getters and senders rely on non-null fields once an instance
 * exists. Callers drive the bound nodes by sending fixed string events to their state machines,
 * and each event has two senders: one hands the send to ContextMarshaller.MarshalAsync, the other
 * uses ContextMarshaller.Marshal or, if asked, calls the state machine directly. Clicks on the two
 * bound buttons pass through protected virtual handlers into public events, and Dispose detaches
 * those handlers before the base node is disposed.
 */
namespace Solrivex.Features.Competitions.BaseViews
{
    using System;
    using System.Reflection;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using MetroLog;
    using MetroLog.Targets;
    using Solrivex.Common.View;

    /// <summary>
    /// The class is not sealed, and its fields and click handlers are protected, so a subclass
    /// extends it by reading the bound fields and overriding the two On...Clicked methods; every
    /// event sender here is non-virtual.
    /// </summary>
    public class collaborationChallengesViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// There is one logger for all instances, named through nameof at compile time, so output
        /// from subclasses also appears under this class's name rather than the subclass's.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(collaborationChallengesViewBase));

        //Base properties

        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Returns the node passed to the constructor, which is also a child of this node; every
        /// other field was found by searching beneath it, directly or through a bound parent.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// Assigned only in InitializeComponent and not readonly, so a subclass could reassign it;
        /// it receives just the progress_sound and no_progress_sound events from this class.
        /// </summary>
        protected Pulse.Scene.Node _sounds;
        /// <summary>
        /// Never null after construction, because the constructor throws before returning if the
        /// Sounds node is not found under root.
        /// </summary>
        public Pulse.Scene.Node Sounds => _sounds;

        /// <summary>
        /// This node is the search root for SolrivexChallengeTipStates.
        /// </summary>
        protected Pulse.Scene.Node _solrivexChallengeTipAnim;
        /// <summary>
        /// A node with this name is searched directly under root; if several nodes share the name,
        /// whichever one BfSearch returns is the one bound and targeted by all seven tip_ animation
        /// events.
        /// </summary>
        public Pulse.Scene.Node SolrivexChallengeTipAnim => _solrivexChallengeTipAnim;

        /// <summary>
        /// Bound only from a search beneath SolrivexChallengeTipAnim, so a node with the same name
        /// elsewhere under root is ignored; it receives the four tip_ number events.
        /// </summary>
        protected Pulse.Scene.Node _solrivexChallengeTipStates;
        public Pulse.Scene.Node SolrivexChallengeTipStates => _solrivexChallengeTipStates;

        /// <summary>
        /// Searched under root, and it is the search parent for both buttons, both texts and the
        /// progress bar; it also receives the nine solrivex_challenge_ events.
        /// </summary>
        protected Pulse.Scene.Node _solrivexChallengeStates;
        public Pulse.Scene.Node SolrivexChallengeStates => _solrivexChallengeStates;

        /// <summary>
        /// Its Clicked event is subscribed once at the end of InitializeComponent and unsubscribed
        /// in Dispose; it also accepts the click_sound_play and click_sound_default events.
        /// </summary>
        protected Pulse.Scene.ButtonNode _solrivexChallengeBtn;
        public Pulse.Scene.ButtonNode SolrivexChallengeBtn => _solrivexChallengeBtn;

        /// <summary>
        /// It has the same subscription lifetime as the other button and takes the same two click
        /// sound literals, which go to this button's own state machine.
        /// </summary>
        protected Pulse.Scene.ButtonNode _solrivexChallengeSlideBtn;
        public Pulse.Scene.ButtonNode SolrivexChallengeSlideBtn => _solrivexChallengeSlideBtn;

        /// <summary>
        /// No method in this class writes to this text node; the class only binds it and exposes
        /// it, so its content is set by callers through the getter.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _solrivexChallengeTimerText;
        public Pulse.Scene.BitmapTextNode SolrivexChallengeTimerText => _solrivexChallengeTimerText;

        /// <summary>
        /// Like the timer text, it is bound and exposed but never written here, so anything it
        /// shows comes from code outside this class.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _solrivexChallengePercentText;
        public Pulse.Scene.BitmapTextNode SolrivexChallengePercentText => _solrivexChallengePercentText;

        /// <summary>
        /// Searched under SolrivexChallengeStates, and it is itself the search parent for WinAnim
        /// and WinAnim2; no method here sets its value.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _solrivexChallengeProgress;
        public Pulse.Scene.ProgressBarNode SolrivexChallengeProgress => _solrivexChallengeProgress;

        /// <summary>
        /// Found only beneath the progress bar; it takes three events: winAnim_show_short,
        /// winAnim_show and winAnim_hide.
        /// </summary>
        protected Pulse.Scene.Node _winAnim;
        public Pulse.Scene.Node WinAnim => _winAnim;

        /// <summary>
        /// It accepts the same three event names as WinAnim, but each sender targets exactly one of
        /// the two nodes, so the two animations are driven independently.
        /// </summary>
        protected Pulse.Scene.Node _winAnim2;
        public Pulse.Scene.Node WinAnim2 => _winAnim2;


        /// <summary>
        /// Raised from OnSolrivexChallengeBtnClicked on whatever thread the button raises Clicked.
        /// </summary>
        public event Action SolrivexChallengeBtnClicked;
        /// <summary>
        /// Raised from OnSolrivexChallengeSlideBtnClicked; it has the same threading as the other
        /// button event.
        /// </summary>
        public event Action SolrivexChallengeSlideBtnClicked;


        /// <summary>
        /// The base call reads root.Game and root.ContentManager before the body runs, so a null
        /// root throws a NullReferenceException before anything is logged or attached.
        /// </summary>
        public collaborationChallengesViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The rectangle is copied once here, and this class does not follow later changes to
            // root's bounding rectangle.
            BoundingRect = root.BoundingRect;

            // Root is attached before binding, so it is already a child while InitializeComponent
            // searches it; a ViewVerificationException from binding still propagates out of the
            // constructor after this step.
            AddChild(root);

            // This is the last step: once it returns, every field is non-null and both Clicked
            // handlers are attached, which every sender and Dispose depend on.
            InitializeComponent(root);
        }

        /// <summary>
        /// Binding already happened in the constructor, so this override adds only a trace line
        /// before deferring to the base node.
        /// </summary>
        protected override void OnInitialize()
        {
            // GetCurrentMethod resolves the name through reflection at each call and names this
            // method, so a subclass override that calls base still logs OnInitialize.
            Log.Trace(MethodBase.GetCurrentMethod().Name);
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize, tracing and then calling base; the Clicked handlers are not
        /// touched here and stay attached until Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace(MethodBase.GetCurrentMethod().Name);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Binds every field by searching the scene by name and throws ViewVerificationException at
        /// the first part that is missing, so a half-bound view never leaves the constructor. The
        /// order matters: SolrivexChallengeTipStates is searched only under
        /// SolrivexChallengeTipAnim, the buttons, texts and progress bar only under
        /// SolrivexChallengeStates, and both win animations only under SolrivexChallengeProgress.
        /// Each parent must therefore be found before its children. Moving a node in the scene out
        /// from under its parent makes the nested search fail even if the node exists elsewhere
        /// under root. The Clicked handlers are attached last, only after every lookup has
        /// succeeded, so a failed verification leaves no button subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;

            _sounds = _root.BfSearch<Pulse.Scene.Node>("Sounds");
            if (_sounds == null)
                throw new ViewVerificationException("Can not find field _sounds"); ;

            _solrivexChallengeTipAnim = _root.BfSearch<Pulse.Scene.Node>("SolrivexChallengeTipAnim");
            if (_solrivexChallengeTipAnim == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeTipAnim"); ;

            _solrivexChallengeTipStates = _solrivexChallengeTipAnim.BfSearch<Pulse.Scene.Node>("SolrivexChallengeTipStates");
            if (_solrivexChallengeTipStates == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeTipStates"); ;

            _solrivexChallengeStates = _root.BfSearch<Pulse.Scene.Node>("SolrivexChallengeStates");
            if (_solrivexChallengeStates == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeStates"); ;

            _solrivexChallengeBtn = _solrivexChallengeStates.BfSearch<Pulse.Scene.ButtonNode>("SolrivexChallengeBtn");
            if (_solrivexChallengeBtn == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeBtn"); ;

            _solrivexChallengeSlideBtn = _solrivexChallengeStates.BfSearch<Pulse.Scene.ButtonNode>("SolrivexChallengeSlideBtn");
            if (_solrivexChallengeSlideBtn == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeSlideBtn"); ;

            _solrivexChallengeTimerText = _solrivexChallengeStates.BfSearch<Pulse.Scene.BitmapTextNode>("SolrivexChallengeTimerText");
            if (_solrivexChallengeTimerText == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeTimerText"); ;

            _solrivexChallengePercentText = _solrivexChallengeStates.BfSearch<Pulse.Scene.BitmapTextNode>("SolrivexChallengePercentText");
            if (_solrivexChallengePercentText == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengePercentText"); ;

            _solrivexChallengeProgress = _solrivexChallengeStates.BfSearch<Pulse.Scene.ProgressBarNode>("SolrivexChallengeProgress");
            if (_solrivexChallengeProgress == null)
                throw new ViewVerificationException("Can not find field _solrivexChallengeProgress"); ;

            _winAnim = _solrivexChallengeProgress.BfSearch<Pulse.Scene.Node>("WinAnim");
            if (_winAnim == null)
                throw new ViewVerificationException("Can not find field _winAnim"); ;

            _winAnim2 = _solrivexChallengeProgress.BfSearch<Pulse.Scene.Node>("WinAnim2");
            if (_winAnim2 == null)
                throw new ViewVerificationException("Can not find field _winAnim2"); ;

            _solrivexChallengeBtn.Clicked += OnSolrivexChallengeBtnClicked;
            _solrivexChallengeSlideBtn.Clicked += OnSolrivexChallengeSlideBtnClicked;
        }

        /// <summary>
        /// Asynchronous sender: it passes a lambda to MarshalAsync and does not wait on anything
        /// that call returns.
        /// </summary>
        public void Sounds_progress_sound()
        {
            // Logged before the send is handed over, so the log line records the request rather
            // than the delivery of the event.
            Log.Info("Sending event Sounds progress_sound");
            // The lambda captures this, not the node, so it reads _sounds when it runs rather than
            // when it is queued.
            ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(new ParamEvent<string>("progress_sound")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal; with false it runs
        /// directly on the caller's thread, bypassing the marshaller.
        /// </summary>
        public void Sounds_progress_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Sounds progress_sound");
                // The method returns only after Marshal returns, unlike the MarshalAsync path in
                // the asynchronous twin.
                ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(new ParamEvent<string>("progress_sound")));
            }
            else
            {
                // This branch has no Log.Info, so unmarshalled sends leave no entry in the log.
                _sounds.StateMachine.SendEvent(new ParamEvent<string>("progress_sound"));
            }
        }

        /// <summary>
        /// Same shape as Sounds_progress_sound but with a different literal; nothing in this class
        /// chooses between the two sound events, so that is left to the caller.
        /// </summary>
        public void Sounds_no_progress_sound()
        {
            Log.Info("Sending event Sounds no_progress_sound");
            ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(new ParamEvent<string>("no_progress_sound")));
        }

        /// <summary>
        /// The synchronous twin for no_progress_sound, with the same marshal switch and the same
        /// unlogged direct branch.
        /// </summary>
        public void Sounds_no_progress_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Sounds no_progress_sound");
                ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(new ParamEvent<string>("no_progress_sound")));
            }
            else
            {
                _sounds.StateMachine.SendEvent(new ParamEvent<string>("no_progress_sound"));
            }
        }

        /// <summary>
        /// This is the first of seven tip_ events sent to the tip animation node; the class imposes
        /// no order among them, so pairing a show with its hide is up to the caller.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_raiseBetHide()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_raiseBetHide");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_raiseBetHide")));
        }

        /// <summary>
        /// As with every _Sync method, the default of true makes a bare call marshal; the direct
        /// path runs only when the caller passes false.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_raiseBetHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_raiseBetHide");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_raiseBetHide")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_raiseBetHide"));
            }
        }

        /// <summary>
        /// tip_show_anim goes to the same state machine as the raiseBet and playingChallenge
        /// events, so all seven share one current state in that machine.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_show_anim()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_show_anim");
            // The event object is created inside the lambda, so a new ParamEvent is built each
            // time the marshalled call runs.
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_show_anim")));
        }

        public void SolrivexChallengeTipAnim_tip_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_show_anim");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_show_anim")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_show_anim"));
            }
        }

        /// <summary>
        /// The name pairs it with tip_playingChallengeHide further down, but each method sends only
        /// its own literal and neither method refers to the other.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_playingChallengeShow()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_playingChallengeShow");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_playingChallengeShow")));
        }

        public void SolrivexChallengeTipAnim_tip_playingChallengeShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_playingChallengeShow");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_playingChallengeShow")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_playingChallengeShow"));
            }
        }

        /// <summary>
        /// Pairs by name with tip_raiseBetHide; nothing here tracks whether a show was sent before
        /// its hide or whether one was sent twice.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_raiseBetShow()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_raiseBetShow");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_raiseBetShow")));
        }

        public void SolrivexChallengeTipAnim_tip_raiseBetShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_raiseBetShow");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_raiseBetShow")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_raiseBetShow"));
            }
        }

        /// <summary>
        /// Hide counterpart of tip_playingChallengeShow, sent to the same tip animation state
        /// machine.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_playingChallengeHide()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_playingChallengeHide");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_playingChallengeHide")));
        }

        public void SolrivexChallengeTipAnim_tip_playingChallengeHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_playingChallengeHide");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_playingChallengeHide")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_playingChallengeHide"));
            }
        }

        /// <summary>
        /// tip_hide_anim and tip_hide are separate literals; the class sends each unchanged and
        /// does not relate one to the other.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_hide_anim()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide_anim")));
        }

        public void SolrivexChallengeTipAnim_tip_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_hide_anim");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide_anim")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide_anim"));
            }
        }

        /// <summary>
        /// The last tip animation event; like the others, it is addressed to
        /// SolrivexChallengeTipAnim, not to the nested SolrivexChallengeTipStates.
        /// </summary>
        public void SolrivexChallengeTipAnim_tip_hide()
        {
            Log.Info("Sending event SolrivexChallengeTipAnim tip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide")));
        }

        public void SolrivexChallengeTipAnim_tip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipAnim tip_hide");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide")));
            }
            else
            {
                _solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide"));
            }
        }

        /// <summary>
        /// The four tip_ number events go to SolrivexChallengeTipStates, not to the animation node
        /// above it; the number is fixed inside the literal, and no method here accepts a value.
        /// </summary>
        public void SolrivexChallengeTipStates_tip_75()
        {
            Log.Info("Sending event SolrivexChallengeTipStates tip_75");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_75")));
        }

        public void SolrivexChallengeTipStates_tip_75_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipStates tip_75");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_75")));
            }
            else
            {
                _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_75"));
            }
        }

        /// <summary>
        /// The methods are declared out of numeric order, which has no effect, since each one sends
        /// its own fixed literal.
        /// </summary>
        public void SolrivexChallengeTipStates_tip_99()
        {
            Log.Info("Sending event SolrivexChallengeTipStates tip_99");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_99")));
        }

        public void SolrivexChallengeTipStates_tip_99_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipStates tip_99");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_99")));
            }
            else
            {
                _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_99"));
            }
        }

        /// <summary>
        /// A caller that needs one of these tip states must pick the matching method, because the
        /// class has no lookup from a number to an event.
        /// </summary>
        public void SolrivexChallengeTipStates_tip_90()
        {
            Log.Info("Sending event SolrivexChallengeTipStates tip_90");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_90")));
        }

        public void SolrivexChallengeTipStates_tip_90_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipStates tip_90");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_90")));
            }
            else
            {
                _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_90"));
            }
        }

        /// <summary>
        /// This is the last of the four tip state senders, and it has the same asynchronous and
        /// synchronous pair as the rest.
        /// </summary>
        public void SolrivexChallengeTipStates_tip_50()
        {
            Log.Info("Sending event SolrivexChallengeTipStates tip_50");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_50")));
        }

        public void SolrivexChallengeTipStates_tip_50_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeTipStates tip_50");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_50")));
            }
            else
            {
                _solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_50"));
            }
        }

        /// <summary>
        /// These show and hide events for SolrivexChallengeStates all go to the same state machine.
        /// What a repeated or out-of-order event does is decided by that machine in the scene, not
        /// by this class.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_hide_anim_dis()
        {
            // The _dis variants are separate literals from their plain counterparts; this class
            // sends whichever method is called and does not map one onto the other.
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_anim_dis");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim_dis")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_hide_anim_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_anim_dis");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim_dis")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim_dis"));
            }
        }

        /// <summary>
        /// Plain hide, distinct from hide_anim, hide_dis and hide_anim_dis, which are four separate
        /// events on the same state machine.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_hide()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide"));
            }
        }

        /// <summary>
        /// This is the first of four show literals sent here, alongside show, show_anim and
        /// show_anim_dis.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_show_dis()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_dis");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_dis")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_show_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_dis");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_dis")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_dis"));
            }
        }

        /// <summary>
        /// It takes the same path as every other sender, logging first and then marshalling a new
        /// ParamEvent to the SolrivexChallengeStates state machine.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_show_anim()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_anim");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim"));
            }
        }

        /// <summary>
        /// hide_anim counterpart of show_anim; the two are independent methods with no shared state
        /// in this class.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_hide_anim()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_anim");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim"));
            }
        }

        /// <summary>
        /// hide_dis pairs by name with show_dis, but the class does not track which one was sent
        /// last.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_hide_dis()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_dis");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_dis")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_hide_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_dis");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_dis")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_dis"));
            }
        }

        /// <summary>
        /// This is the only SolrivexChallengeStates event that is neither a show nor a hide; it is
        /// sent the same way as the rest.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_empty()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_empty");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_empty")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_empty");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_empty")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_empty"));
            }
        }

        /// <summary>
        /// show_anim_dis completes the set of four show and four hide variants sent to
        /// SolrivexChallengeStates.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_show_anim_dis()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_anim_dis");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim_dis")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_show_anim_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_anim_dis");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim_dis")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim_dis"));
            }
        }

        /// <summary>
        /// Plain show, the counterpart of solrivex_challenge_hide; a caller wanting a particular
        /// variant must call its own method.
        /// </summary>
        public void SolrivexChallengeStates_solrivex_challenge_show()
        {
            Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show")));
        }

        public void SolrivexChallengeStates_solrivex_challenge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show")));
            }
            else
            {
                _solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show"));
            }
        }

        /// <summary>
        /// Sound events go to the button's own state machine and are separate from Clicked: sending
        /// one does not raise Clicked, and a click does not send one from this class.
        /// </summary>
        public void SolrivexChallengeBtn_click_sound_play()
        {
            Log.Info("Sending event SolrivexChallengeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void SolrivexChallengeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _solrivexChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// click_sound_default is the second of the two literals each button accepts; this sender
        /// targets only the main button.
        /// </summary>
        public void SolrivexChallengeBtn_click_sound_default()
        {
            Log.Info("Sending event SolrivexChallengeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void SolrivexChallengeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _solrivexChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// It uses the same literal as the main button's sender but is addressed to the slide
        /// button, so the two buttons' sound states are set independently.
        /// </summary>
        public void SolrivexChallengeSlideBtn_click_sound_play()
        {
            Log.Info("Sending event SolrivexChallengeSlideBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeSlideBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void SolrivexChallengeSlideBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeSlideBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeSlideBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _solrivexChallengeSlideBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// This default sound sender for the slide button completes the four button sound methods.
        /// </summary>
        public void SolrivexChallengeSlideBtn_click_sound_default()
        {
            Log.Info("Sending event SolrivexChallengeSlideBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _solrivexChallengeSlideBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void SolrivexChallengeSlideBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SolrivexChallengeSlideBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _solrivexChallengeSlideBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _solrivexChallengeSlideBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// winAnim_show_short, winAnim_show and winAnim_hide go to WinAnim's state machine only;
        /// WinAnim2 is unaffected.
        /// </summary>
        public void WinAnim_winAnim_show_short()
        {
            Log.Info("Sending event WinAnim winAnim_show_short");
            ContextMarshaller.MarshalAsync(Game, () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short")));
        }

        public void WinAnim_winAnim_show_short_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim winAnim_show_short");
                ContextMarshaller.Marshal(Game, () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short"));
            }
        }

        public void WinAnim_winAnim_show()
        {
            Log.Info("Sending event WinAnim winAnim_show");
            ContextMarshaller.MarshalAsync(Game, () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show")));
        }

        /// <summary>
        /// The direct branch of this and every other _Sync method calls SendEvent on whatever
        /// thread invokes it.
        /// </summary>
        public void WinAnim_winAnim_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim winAnim_show");
                ContextMarshaller.Marshal(Game, () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show"));
            }
        }

        /// <summary>
        /// The hide for WinAnim; showing or hiding both animations takes one call to each node's
        /// sender.
        /// </summary>
        public void WinAnim_winAnim_hide()
        {
            Log.Info("Sending event WinAnim winAnim_hide");
            ContextMarshaller.MarshalAsync(Game, () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide")));
        }

        public void WinAnim_winAnim_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim winAnim_hide");
                ContextMarshaller.Marshal(Game, () => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide"));
            }
        }

        /// <summary>
        /// It sends the same literal as WinAnim_winAnim_show_short, but to WinAnim2, both of which
        /// were found under the progress bar.
        /// </summary>
        public void WinAnim2_winAnim_show_short()
        {
            Log.Info("Sending event WinAnim2 winAnim_show_short");
            ContextMarshaller.MarshalAsync(Game, () => _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short")));
        }

        public void WinAnim2_winAnim_show_short_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim2 winAnim_show_short");
                ContextMarshaller.Marshal(Game, () => _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short")));
            }
            else
            {
                _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short"));
            }
        }

        /// <summary>
        /// This is the WinAnim2 counterpart of WinAnim_winAnim_show, logged with the WinAnim2
        /// prefix so the two can be told apart in the log.
        /// </summary>
        public void WinAnim2_winAnim_show()
        {
            Log.Info("Sending event WinAnim2 winAnim_show");
            ContextMarshaller.MarshalAsync(Game, () => _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show")));
        }

        public void WinAnim2_winAnim_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim2 winAnim_show");
                ContextMarshaller.Marshal(Game, () => _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show")));
            }
            else
            {
                _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show"));
            }
        }

        /// <summary>
        /// The last sender in the class; like all the others it assumes _winAnim2 is non-null,
        /// which the constructor guarantees.
        /// </summary>
        public void WinAnim2_winAnim_hide()
        {
            Log.Info("Sending event WinAnim2 winAnim_hide");
            ContextMarshaller.MarshalAsync(Game, () => _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide")));
        }

        public void WinAnim2_winAnim_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinAnim2 winAnim_hide");
                ContextMarshaller.Marshal(Game, () => _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide")));
            }
            else
            {
                _winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide"));
            }
        }


        /// <summary>
        /// The handler runs synchronously: subscribers are called in order of subscription, and an
        /// exception from one skips the rest and propagates back into the button's Clicked raise.
        /// </summary>
        protected virtual void OnSolrivexChallengeBtnClicked()
        {
            // Logged before the subscriber check, so a click is recorded even when no one is
            // listening.
            Log.Info("SolrivexChallengeBtnClicked");
            // The delegate is copied to a local before the null test, so a subscriber removed
            // between the test and the call cannot make the invocation see null.
            var handler = SolrivexChallengeBtnClicked;
            if (handler != null)
            {
                handler.Invoke();
            }
        }

        /// <summary>
        /// Uses the same copy-then-invoke pattern as the other button. A subclass that overrides
        /// this without calling base suppresses SolrivexChallengeSlideBtnClicked for all of its
        /// subscribers.
        /// </summary>
        protected virtual void OnSolrivexChallengeSlideBtnClicked()
        {
            // As with the other button, the click is logged even when the public event has no
            // subscribers.
            Log.Info("SolrivexChallengeSlideBtnClicked");
            var handler = SolrivexChallengeSlideBtnClicked;
            if (handler != null)
            {
                handler.Invoke();
            }
        }

        /// <summary>
        /// The handlers are detached whether disposing is true or false, and before base.Dispose,
        /// so the buttons no longer call into this view once disposal proceeds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(MethodBase.GetCurrentMethod().Name);
            // The null checks let Dispose run even if a button field was never assigned.
            if (_solrivexChallengeBtn != null)
                _solrivexChallengeBtn.Clicked -= OnSolrivexChallengeBtnClicked;
            if (_solrivexChallengeSlideBtn != null)
                _solrivexChallengeSlideBtn.Clicked -= OnSolrivexChallengeSlideBtnClicked;

            // Base disposal comes last; subscribers to the two public events are not cleared here
            // and keep their references until this object is no longer reachable.
            base.Dispose(disposing);
        }
    }
}
