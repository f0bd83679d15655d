/*
 * Wraps a loaded challenge scene node and, at construction, resolves six named elements under it.
 * Modes is found under the root, four more elements under Modes, and the timer text under the
 * timer states node. A missing element raises ViewVerificationException and ends construction. The
 * resolved elements are exposed as read-only properties. Pairs of methods send string events to
 * the state machines of Modes, the tooltip button and the timer states node, either queued through
 * ContextMarshaller.MarshalAsync, waited on through ContextMarshaller.Marshal, or sent directly.
 * The tooltip button's Clicked event is forwarded through a virtual handler to a public event, and
 * Dispose detaches that handler.
 */
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    using System.Diagnostics.CodeAnalysis;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// Wraps a loaded scene node, finds the named child elements it needs and exposes methods that
    /// send state events to their state machines.
    /// </summary>
    public class ChristmasMagicchallengeSceneViewBase : Node
    {
        /// <summary>
        /// Assigned only in InitializeComponent, like the six fields below. Once the constructor
        /// returns, none of them is null, because each lookup throws on a null result.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Search parent for most lookups: the tooltip button, prize text, timer states and mult
        /// text are searched under _modes, not under the root. They must therefore sit inside the
        /// Modes element in the scene.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Its Clicked event is hooked at the end of InitializeComponent and unhooked in Dispose;
        /// it is also the target of the dis and up events.
        /// </summary>
        protected ButtonNode _challengeTooltipBtn;
        /// <summary>
        /// Exposed through PrizeChallengeText for callers to fill; nothing in this class writes its
        /// text.
        /// </summary>
        protected BitmapTextNode _prizeChallengeText;
        /// <summary>
        /// Serves two roles: it is the search parent for the timer text, and it is the target of
        /// the last_day_timer, hide_timer and default_timer events.
        /// </summary>
        protected Node _challengeTimerStates;
        /// <summary>
        /// Found by searching challengeTimerStates, so moving it out of that node makes
        /// construction throw.
        /// </summary>
        protected BitmapTextNode _challengeTimerText;
        /// <summary>
        /// Like the prize text, it is only exposed here; any text shown in it is set by callers.
        /// </summary>
        protected BitmapTextNode _challengeMultText;

        /// <summary>
        /// One static logger is shared by all instances of this view.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicchallengeSceneViewBase");

        /// <summary>
        /// Each property returns its field as stored, with no lookup at access time, so repeated
        /// reads return the same node.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public ButtonNode ChallengeTooltipBtn
        {
            get { return _challengeTooltipBtn; }
        }
        public BitmapTextNode PrizeChallengeText
        {
            get { return _prizeChallengeText; }
        }
        public Node ChallengeTimerStates
        {
            get { return _challengeTimerStates; }
        }
        public BitmapTextNode ChallengeTimerText
        {
            get { return _challengeTimerText; }
        }
        public BitmapTextNode ChallengeMultText
        {
            get { return _challengeMultText; }
        }

        /// <summary>
        /// Raised when the tooltip button is clicked; may have no subscribers.
        /// </summary>
        public event Action challengeTooltipBtnClicked;

        /// <summary>
        /// The root is added as a child before the lookups, and its bounds are copied so this
        /// wrapper takes the same area.
        /// </summary>
        public ChristmasMagicchallengeSceneViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // InitializeComponent runs last, so a missing element throws only after the root has
            // already been added as a child of this wrapper.
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides add only a trace line and defer to Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Missing elements throw at construction, so a scene without them fails at once instead of
        /// on first use. The timer text is looked up inside the timer states node, so it must stay
        /// nested there.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes==null) throw new ViewVerificationException("Can not find field _modes");
            _challengeTooltipBtn = _modes.BfSearch<ButtonNode>("challengeTooltipBtn");
            if(_challengeTooltipBtn==null) throw new ViewVerificationException("Can not find field _challengeTooltipBtn");
            _prizeChallengeText = _modes.BfSearch<BitmapTextNode>("prizeChallengeText");
            if(_prizeChallengeText==null) throw new ViewVerificationException("Can not find field _prizeChallengeText");
            _challengeTimerStates = _modes.BfSearch<Node>("challengeTimerStates");
            if(_challengeTimerStates==null) throw new ViewVerificationException("Can not find field _challengeTimerStates");
            _challengeTimerText = _challengeTimerStates.BfSearch<BitmapTextNode>("challengeTimerText");
            if(_challengeTimerText==null) throw new ViewVerificationException("Can not find field _challengeTimerText");
            _challengeMultText = _modes.BfSearch<BitmapTextNode>("challengeMultText");
            if(_challengeMultText==null) throw new ViewVerificationException("Can not find field _challengeMultText");

            _challengeTooltipBtn.Clicked += OnchallengeTooltipBtnClicked;

        }

        /// <summary>
        /// The async form queues the state change on the game context and returns without waiting
        /// for it.
        /// </summary>
        public void Modes_tooltip_show()
        {
            Log.Info("Sending event Modes tooltip_show");
            // The lambda reads _modes when it runs on the game context, not when it is queued.
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }
        /// <summary>
        /// With marshal true the call runs on the game context and waits for it; pass false only
        /// when already on that context, as the event is then sent directly and not logged.
        /// </summary>
        public void Modes_tooltip_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes tooltip_show");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
                return;
            }
            // For example, Modes_tooltip_show_Sync(false) called on the game context sends
            // "tooltip_show" to _modes at once, with no marshalling and no log line.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
        }
        /// <summary>
        /// Same pattern as the other Modes events; the event name must match a state in the scene's
        /// Modes machine.
        /// </summary>
        public void Modes_tooltip_empty()
        {
            Log.Info("Sending event Modes tooltip_empty");
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }
        /// <summary>
        /// Calling with no argument takes the logged, marshalled branch, because marshal defaults
        /// to true.
        /// </summary>
        public void Modes_tooltip_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes tooltip_empty");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
        }
        /// <summary>
        /// challenge_static, challenge_hide, challenge_show, challenge_anim and challenge_empty
        /// each have an async sender and a _Sync sender, and all of them target the Modes state
        /// machine.
        /// </summary>
        public void Modes_challenge_static()
        {
            Log.Info("Sending event Modes challenge_static");
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_static")));
        }
        public void Modes_challenge_static_Sync(bool marshal = true)
        {
            // The return after Marshal keeps the direct send from running a second time.
            if(marshal)
            {
                Log.Info("Sending event Modes challenge_static");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_static")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"));
        }
        public void Modes_challenge_hide()
        {
            Log.Info("Sending event Modes challenge_hide");
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide")));
        }
        public void Modes_challenge_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes challenge_hide");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide"));
        }
        public void Modes_challenge_show()
        {
            Log.Info("Sending event Modes challenge_show");
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_show")));
        }
        public void Modes_challenge_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes challenge_show");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_show")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_show"));
        }
        /// <summary>
        /// Every call creates a new ParamEvent&lt;string&gt;, so repeated calls never share an
        /// event object.
        /// </summary>
        public void Modes_challenge_anim()
        {
            Log.Info("Sending event Modes challenge_anim");
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim")));
        }
        public void Modes_challenge_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes challenge_anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"));
        }
        public void Modes_challenge_empty()
        {
            Log.Info("Sending event Modes challenge_empty");
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
        }
        public void Modes_challenge_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes challenge_empty");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
        }
        /// <summary>
        /// Button events target the tooltip button's own state machine, not Modes.
        /// </summary>
        public void challengeTooltipBtn_dis()
        {
            Log.Info("Sending event challengeTooltipBtn dis");
            ContextMarshaller.MarshalAsync(Game,() => _challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Offers the same choice as the Modes senders: marshal true waits on the game context and
        /// logs, while false sends in place.
        /// </summary>
        public void challengeTooltipBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event challengeTooltipBtn dis");
                ContextMarshaller.Marshal(Game,() => _challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                return;
            }
            _challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        /// <summary>
        /// Together with dis, this is one of the two events sent to the button's own state machine.
        /// </summary>
        public void challengeTooltipBtn_up()
        {
            Log.Info("Sending event challengeTooltipBtn up");
            ContextMarshaller.MarshalAsync(Game,() => _challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void challengeTooltipBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event challengeTooltipBtn up");
                ContextMarshaller.Marshal(Game,() => _challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }
            _challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        /// <summary>
        /// Timer events go to the timer states node, which holds the timer text.
        /// </summary>
        public void challengeTimerStates_last_day_timer()
        {
            Log.Info("Sending event challengeTimerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game,() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
        /// <summary>
        /// With marshal false the timer states machine receives the event on the calling thread,
        /// without a log line.
        /// </summary>
        public void challengeTimerStates_last_day_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event challengeTimerStates last_day_timer");
                ContextMarshaller.Marshal(Game,() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
                return;
            }
            _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
        }
        public void challengeTimerStates_hide_timer()
        {
            Log.Info("Sending event challengeTimerStates hide_timer");
            ContextMarshaller.MarshalAsync(Game,() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }
        public void challengeTimerStates_hide_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event challengeTimerStates hide_timer");
                ContextMarshaller.Marshal(Game,() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
                return;
            }
            _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
        }
        /// <summary>
        /// hide_timer and default_timer follow the same pattern, all aimed at
        /// _challengeTimerStates.
        /// </summary>
        public void challengeTimerStates_default_timer()
        {
            Log.Info("Sending event challengeTimerStates default_timer");
            ContextMarshaller.MarshalAsync(Game,() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        public void challengeTimerStates_default_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event challengeTimerStates default_timer");
                ContextMarshaller.Marshal(Game,() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
                return;
            }
            _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
        }
        /// <summary>
        /// Overridable so subclasses can react to the click; the base call raises the public event.
        /// </summary>
        protected virtual void OnchallengeTooltipBtnClicked()
        {
            // The log line is written on every click, whether or not anything is subscribed.
            Log.Info("challengeTooltipBtnClicked");
            // With no subscribers the event is null, and this check turns the click into a log
            // line only.
            if(challengeTooltipBtnClicked != null)
            {
                challengeTooltipBtnClicked();
            }
        }

        /// <summary>
        /// The click handler is removed before base disposal so the button does not keep this view
        /// alive or call into it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check skips the unsubscribe when the button field was never assigned.
            if(_challengeTooltipBtn != null) _challengeTooltipBtn.Clicked -= OnchallengeTooltipBtnClicked;
            // The base disposal runs only after the handler is detached, so it runs with no click
            // forwarding still wired.
            base.Dispose(disposing);
        }
    }
}
