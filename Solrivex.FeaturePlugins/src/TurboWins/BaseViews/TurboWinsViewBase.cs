/*
 * Provides the code side of a turbo-wins panel scene. The constructor attaches a scene root, looks
 * up twenty-one named descendants under it, and subscribes to the three buttons among them, in
 * that order. Callers then drive the visuals in two ways. They set text and progress on the
 * exposed nodes directly, and they send string events to the state machines of eight nodes (Modes,
 * infoTip, turboWinStates, LogoAnim, WinTxtStates, timerStates, moreInfoSwich and indicator)
 * through paired async and Sync helpers. Button clicks travel from the node's Clicked event
 * through a virtual handler to a public event. Dispose undoes the three subscriptions before the
 * base disposal runs.
 */
namespace Solrivex.FeaturePlugins.TurboWins.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using System;
    
    /// <summary>
    /// Wraps a scene subtree built elsewhere and resolves its named child nodes once, in the
    /// constructor. Everything else here either forwards a named state-machine event to one of
    /// those nodes or re-raises a button click as a plain C# event.
    /// </summary>
    public class TurboWinsViewBase : Node 
    {
        /// <summary>
        /// Always the same node instance that the constructor adds as a child. It is exposed as
        /// SceneRoot.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// First lookup and the anchor for all the others: every field below is found under Modes,
        /// either directly or through infoTip or turboWinStates. If Modes is missing, nothing after
        /// it is searched.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Scope for the four text nodes that follow. Those four are searched only inside this
        /// node, so text nodes with the same names elsewhere under Modes are not picked up.
        /// </summary>
        protected Node _infoTip;
        /// <summary>
        /// Found under infoTip. Its name differs from turbo_win_duration, which is searched under
        /// timerStates, so the two lookups resolve separately.
        /// </summary>
        protected BitmapTextNode _turbo_win_duration2;
        /// <summary>
        /// Found under infoTip, the second of two numbered multiplier texts there. It is distinct
        /// from turbo_win_multiplier under turboWinStates.
        /// </summary>
        protected BitmapTextNode _turbo_win_multiplier2;
        /// <summary>
        /// Found under infoTip. The class sets no text on it; callers write to it through
        /// Turbo_win_multiplier1.
        /// </summary>
        protected BitmapTextNode _turbo_win_multiplier1;
        /// <summary>
        /// Found under infoTip. Like the other text fields, it is exposed for callers to fill, and
        /// no helper here changes it.
        /// </summary>
        protected BitmapTextNode _turboWinsCount;
        /// <summary>
        /// Requested from BfSearch as a ColorCorrectionNode, not a plain Node. It is the parent
        /// scope for ten lookups (WinHolder through progress) and also has its own state machine
        /// driven by the turboWinStates_ helpers.
        /// </summary>
        protected ColorCorrectionNode _turboWinStates;
        /// <summary>
        /// Verified at construction and exposed through WinHolder. No helper or event in this class
        /// sends anything to it.
        /// </summary>
        protected Node _winHolder;
        /// <summary>
        /// Searched under turboWinStates. The LogoAnim_ helpers send its logo_anim1, logo_anim2 and
        /// logo_static events.
        /// </summary>
        protected Node _logoAnim;
        /// <summary>
        /// Searched directly under turboWinStates, not under infoTip. Writing to this node leaves
        /// the two numbered multiplier texts in the tooltip unchanged.
        /// </summary>
        protected BitmapTextNode _turbo_win_multiplier;
        /// <summary>
        /// Parent scope for WinTxt, and the target of the three winText_ events.
        /// </summary>
        protected Node _winTxtStates;
        /// <summary>
        /// Resolved only after WinTxtStates has been found, because its search starts from that
        /// node rather than from turboWinStates.
        /// </summary>
        protected BitmapTextNode _winTxt;
        /// <summary>
        /// Its Clicked event is subscribed at the end of InitializeComponent and unsubscribed in
        /// Dispose. BoostBtnClicked is raised in between.
        /// </summary>
        protected ButtonNode _boostBtn;
        /// <summary>
        /// Holds the duration text and receives the timer_ events. The duration value and the timer
        /// animation state are set by separate calls.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// The second duration text, found under timerStates. The first one, turbo_win_duration2,
        /// lives in infoTip.
        /// </summary>
        protected BitmapTextNode _turbo_win_duration;
        /// <summary>
        /// A button that also acts as the search scope for moreInfoSwich. The button's Clicked
        /// handler and that child's state machine are wired independently.
        /// </summary>
        protected ButtonNode _infoBtn;
        /// <summary>
        /// The only node searched under a button. The field keeps the scene's spelling, because the
        /// lookup string must match the node name.
        /// </summary>
        protected Node _moreInfoSwich;
        /// <summary>
        /// Parent scope for the value text, and the receiver of the add, show and hide indicator
        /// events.
        /// </summary>
        protected Node _indicator;
        /// <summary>
        /// Searched only under indicator. It is exposed as Value, which is also the property name
        /// callers use to set the indicator's number.
        /// </summary>
        protected BitmapTextNode _value;
        /// <summary>
        /// A third button, found under turboWinStates. It is wired the same way as the other two
        /// and raises fakeBtnClicked.
        /// </summary>
        protected ButtonNode _fakeBtn;
        /// <summary>
        /// Last lookup. No state-machine helper targets it; callers set its progress through the
        /// Progress property. Because it is checked last, a missing progress node leaves every
        /// other field assigned but the button handlers unwired.
        /// </summary>
        protected ProgressBarNode _progress;

        /// <summary>
        /// These accessors return whatever InitializeComponent found. If construction succeeds,
        /// none of them is null.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Each property is read-only and returns the field as it stands, with no lookup of its
        /// own. Re-parenting nodes in the scene after construction does not refresh these
        /// references.
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Reading InfoTip lets callers work on the node directly, outside the infoTip_ helpers.
        /// Those direct changes do not go through the game-context marshalling.
        /// </summary>
        public Node InfoTip { get { return _infoTip; } }
        /// <summary>
        /// Returns the infoTip duration text. The timer's duration text is Turbo_win_duration
        /// further down, and the two are separate nodes.
        /// </summary>
        public BitmapTextNode Turbo_win_duration2 { get { return _turbo_win_duration2; } }
        public BitmapTextNode Turbo_win_multiplier2 { get { return _turbo_win_multiplier2; } }
        public BitmapTextNode Turbo_win_multiplier1 { get { return _turbo_win_multiplier1; } }
        public BitmapTextNode TurboWinsCount { get { return _turboWinsCount; } }
        /// <summary>
        /// Typed as ColorCorrectionNode because that is the type passed to BfSearch, so callers can
        /// use its members without a cast.
        /// </summary>
        public ColorCorrectionNode TurboWinStates { get { return _turboWinStates; } }
        public Node WinHolder { get { return _winHolder; } }
        public Node LogoAnim { get { return _logoAnim; } }
        /// <summary>
        /// The unnumbered multiplier under turboWinStates. The numbered ones (1 and 2) belong to
        /// the tooltip.
        /// </summary>
        public BitmapTextNode Turbo_win_multiplier { get { return _turbo_win_multiplier; } }
        public Node WinTxtStates { get { return _winTxtStates; } }
        public BitmapTextNode WinTxt { get { return _winTxt; } }
        /// <summary>
        /// Exposes the button node itself. Subscribing to BoostBtn.Clicked directly skips
        /// OnBoostBtnClicked, along with its log line and any override.
        /// </summary>
        public ButtonNode BoostBtn { get { return _boostBtn; } }
        public Node TimerStates { get { return _timerStates; } }
        public BitmapTextNode Turbo_win_duration { get { return _turbo_win_duration; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        /// <summary>
        /// Exposes the scene name with its spelling as it stands, matching the lookup string in
        /// InitializeComponent.
        /// </summary>
        public Node MoreInfoSwich { get { return _moreInfoSwich; } }
        public Node Indicator { get { return _indicator; } }
        /// <summary>
        /// The text inside indicator. Setting it does not animate anything on its own;
        /// indicator_add or another indicator event has to be sent separately.
        /// </summary>
        public BitmapTextNode Value { get { return _value; } }
        public ButtonNode FakeBtn { get { return _fakeBtn; } }
        /// <summary>
        /// The only ProgressBarNode here. Nothing in this class writes to it.
        /// </summary>
        public ProgressBarNode Progress { get { return _progress; } }

        /// <summary>
        /// Game and ContentManager are taken from the supplied root, so root must not be null. Any
        /// missing named node makes InitializeComponent throw ViewVerificationException, and
        /// construction then fails as a whole.
        /// </summary>
        public TurboWinsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Log is a static field declared at the bottom of the class. Static initializers run
            // before the first instance constructor, so Log is ready here even though it appears
            // later in the source.
            Log.Trace("Constructor");

            // The bounds are copied from the root before it becomes a child, so this wrapper
            // covers the same area as the subtree it holds.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. The searches start from _root and its
            // descendants, not from this wrapper.
            AddChild(root);
            // Must run last. The click handlers are wired only at the end of this call, so a view
            // that fails verification never subscribes to any button.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base initialization. An override in a subclass must
        /// still reach base.OnInitialize, or the node's own initialization is skipped.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Called after the trace, so the log shows entry into initialization even if the base
            // call throws.
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize. It is the counterpart hook when the node is deinitialized,
        /// separate from Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // The base deinitialization runs after the trace. The button subscriptions stay in
            // place here; only Dispose removes them.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each search is scoped to a node found earlier, so the order of lookups is fixed. For
        /// example, "value" is searched only under "indicator", and "WinTxt" only under
        /// "WinTxtStates". Moving a node in the scene outside its expected parent fails
        /// verification even if the name still exists elsewhere. The checks stop at the first
        /// missing node, and any fields after it stay null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _infoTip = _modes.BfSearch<Node>("infoTip");
            if(_infoTip == null)
                throw new ViewVerificationException("Can not find field _infoTip");
            _turbo_win_duration2 = _infoTip.BfSearch<BitmapTextNode>("turbo_win_duration2");
            if(_turbo_win_duration2 == null)
                throw new ViewVerificationException("Can not find field _turbo_win_duration2");
            _turbo_win_multiplier2 = _infoTip.BfSearch<BitmapTextNode>("turbo_win_multiplier2");
            if(_turbo_win_multiplier2 == null)
                throw new ViewVerificationException("Can not find field _turbo_win_multiplier2");
            _turbo_win_multiplier1 = _infoTip.BfSearch<BitmapTextNode>("turbo_win_multiplier1");
            if(_turbo_win_multiplier1 == null)
                throw new ViewVerificationException("Can not find field _turbo_win_multiplier1");
            _turboWinsCount = _infoTip.BfSearch<BitmapTextNode>("turboWinsCount");
            if(_turboWinsCount == null)
                throw new ViewVerificationException("Can not find field _turboWinsCount");
            _turboWinStates = _modes.BfSearch<ColorCorrectionNode>("turboWinStates");
            if(_turboWinStates == null)
                throw new ViewVerificationException("Can not find field _turboWinStates");
            _winHolder = _turboWinStates.BfSearch<Node>("WinHolder");
            if(_winHolder == null)
                throw new ViewVerificationException("Can not find field _winHolder");
            _logoAnim = _turboWinStates.BfSearch<Node>("LogoAnim");
            if(_logoAnim == null)
                throw new ViewVerificationException("Can not find field _logoAnim");
            _turbo_win_multiplier = _turboWinStates.BfSearch<BitmapTextNode>("turbo_win_multiplier");
            if(_turbo_win_multiplier == null)
                throw new ViewVerificationException("Can not find field _turbo_win_multiplier");
            _winTxtStates = _turboWinStates.BfSearch<Node>("WinTxtStates");
            if(_winTxtStates == null)
                throw new ViewVerificationException("Can not find field _winTxtStates");
            _winTxt = _winTxtStates.BfSearch<BitmapTextNode>("WinTxt");
            if(_winTxt == null)
                throw new ViewVerificationException("Can not find field _winTxt");
            _boostBtn = _turboWinStates.BfSearch<ButtonNode>("BoostBtn");
            if(_boostBtn == null)
                throw new ViewVerificationException("Can not find field _boostBtn");
            _timerStates = _turboWinStates.BfSearch<Node>("timerStates");
            if(_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _turbo_win_duration = _timerStates.BfSearch<BitmapTextNode>("turbo_win_duration");
            if(_turbo_win_duration == null)
                throw new ViewVerificationException("Can not find field _turbo_win_duration");
            _infoBtn = _turboWinStates.BfSearch<ButtonNode>("InfoBtn");
            if(_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _moreInfoSwich = _infoBtn.BfSearch<Node>("moreInfoSwich");
            if(_moreInfoSwich == null)
                throw new ViewVerificationException("Can not find field _moreInfoSwich");
            _indicator = _turboWinStates.BfSearch<Node>("indicator");
            if(_indicator == null)
                throw new ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if(_value == null)
                throw new ViewVerificationException("Can not find field _value");
            _fakeBtn = _turboWinStates.BfSearch<ButtonNode>("fakeBtn");
            if(_fakeBtn == null)
                throw new ViewVerificationException("Can not find field _fakeBtn");
            _progress = _turboWinStates.BfSearch<ProgressBarNode>("progress");
            if(_progress == null)
                throw new ViewVerificationException("Can not find field _progress");
            _boostBtn.Clicked += OnBoostBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
            _fakeBtn.Clicked += OnfakeBtnClicked;
        }

        #region State Machine helper methods
        /// <summary>
        /// Fire-and-forget variant: the event is queued to the game context through MarshalAsync.
        /// The caller gets no signal of when, or whether, the state machine handled it. All other
        /// non-Sync helpers below follow this pattern for their own node and event name.
        /// </summary>
        public void Modes_disabled()
        {
        	// Logged before the delegate is handed to the marshaller. The line therefore records
        	// that the event was requested, not that the state machine handled it.
        	Log.Info("Sending event Modes disabled");
        	// The event name is a plain string matched by the node's state machine. Renaming it
        	// here or in the scene breaks the transition with no compile-time error.
        	ContextMarshaller.MarshalAsync(Game, ()  => { _modes.StateMachine.SendEvent(
        		new ParamEvent<string>("disabled")); }
        		);
        }	

        /// <summary>
        /// Sync variant: with marshal true it goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false it sends the event directly on the calling thread.
        /// Every *_Sync helper below behaves the same way.
        /// </summary>
        public void Modes_disabled_Sync(bool marshal = true)
        {
        	// The default is true, so a call with no argument always takes the marshalled, logged
        	// path.
        	if(marshal)
        	{        
        		// Same message text as the async variant, so a log line alone does not tell which
        		// of the two ran.
        		Log.Info("Sending event Modes disabled");
        		// The lambda captures this instance, not the node. _modes is read when the
        		// delegate executes, and a new ParamEvent is built at that moment.
        		ContextMarshaller.Marshal(Game, ()  => { _modes.StateMachine.SendEvent(
        		    new ParamEvent<string>("disabled")); }
        		    );
        	}
        	else
        	{
        		// Unmarshalled path: no log line is written, and the state machine is touched from
        		// whatever thread calls this. Pass false only when already running in the game
        		// context.
        		_modes.StateMachine.SendEvent(
        		    new ParamEvent<string>("disabled"));
        	}
        }
        /// <summary>
        /// Same shape as Modes_disabled, with the event name "show". Any meaning of the name is
        /// defined by the Modes state machine in the scene.
        /// </summary>
        public void Modes_show()
        {
        	Log.Info("Sending event Modes show");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _modes.StateMachine.SendEvent(
        		new ParamEvent<string>("show")); }
        		);
        }	

        /// <summary>
        /// Marshalled and logged by default. Passing false sends "show" immediately, on the
        /// caller's thread.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event Modes show");
        		ContextMarshaller.Marshal(Game, ()  => { _modes.StateMachine.SendEvent(
        		    new ParamEvent<string>("show")); }
        		    );
        	}
        	else
        	{
        		// Reached only when marshal is false. Nothing is logged on this path.
        		_modes.StateMachine.SendEvent(
        		    new ParamEvent<string>("show"));
        	}
        }
        /// <summary>
        /// Sends "hide" to the same Modes state machine as "show" and "disabled", so all three
        /// events act on one shared state.
        /// </summary>
        public void Modes_hide()
        {
        	Log.Info("Sending event Modes hide");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _modes.StateMachine.SendEvent(
        		new ParamEvent<string>("hide")); }
        		);
        }	

        /// <summary>
        /// Same marshal switch as the other Sync helpers. Only the event string differs.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event Modes hide");
        		ContextMarshaller.Marshal(Game, ()  => { _modes.StateMachine.SendEvent(
        		    new ParamEvent<string>("hide")); }
        		    );
        	}
        	else
        	{
        		// Direct send with no logging, for callers that are already on the game context.
        		_modes.StateMachine.SendEvent(
        		    new ParamEvent<string>("hide"));
        	}
        }
        /// <summary>
        /// Targets the infoTip node, which is found under Modes. Events sent here do not reach the
        /// Modes state machine itself.
        /// </summary>
        public void infoTip_infoTooltip2_show()
        {
        	// The log text names the node and the event, which lets the log show which of the
        	// three infoTip events was sent.
        	Log.Info("Sending event infoTip infoTooltip2_show");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _infoTip.StateMachine.SendEvent(
        		new ParamEvent<string>("infoTooltip2_show")); }
        		);
        }	

        /// <summary>
        /// The Sync form for infoTooltip2_show. The string must match a transition in the infoTip
        /// scene, and a mismatch is not caught at compile time.
        /// </summary>
        public void infoTip_infoTooltip2_show_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event infoTip infoTooltip2_show");
        		ContextMarshaller.Marshal(Game, ()  => { _infoTip.StateMachine.SendEvent(
        		    new ParamEvent<string>("infoTooltip2_show")); }
        		    );
        	}
        	else
        	{
        		_infoTip.StateMachine.SendEvent(
        		    new ParamEvent<string>("infoTooltip2_show"));
        	}
        }
        /// <summary>
        /// Like infoTooltip2_show, but for the first tooltip. The two are separate events on the
        /// same infoTip state machine.
        /// </summary>
        public void infoTip_infoTooltip1_show()
        {
        	Log.Info("Sending event infoTip infoTooltip1_show");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _infoTip.StateMachine.SendEvent(
        		new ParamEvent<string>("infoTooltip1_show")); }
        		);
        }	

        /// <summary>
        /// Marshalled by default. With false, the event is sent without logging, on the current
        /// thread.
        /// </summary>
        public void infoTip_infoTooltip1_show_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event infoTip infoTooltip1_show");
        		ContextMarshaller.Marshal(Game, ()  => { _infoTip.StateMachine.SendEvent(
        		    new ParamEvent<string>("infoTooltip1_show")); }
        		    );
        	}
        	else
        	{
        		_infoTip.StateMachine.SendEvent(
        		    new ParamEvent<string>("infoTooltip1_show"));
        	}
        }
        /// <summary>
        /// Sends infoTip_default. This string carries the node name as a prefix, unlike most other
        /// events in this class.
        /// </summary>
        public void infoTip_infoTip_default()
        {
        	Log.Info("Sending event infoTip infoTip_default");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _infoTip.StateMachine.SendEvent(
        		new ParamEvent<string>("infoTip_default")); }
        		);
        }	

        /// <summary>
        /// The Sync form for infoTip_default, following the same marshal rule.
        /// </summary>
        public void infoTip_infoTip_default_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event infoTip infoTip_default");
        		ContextMarshaller.Marshal(Game, ()  => { _infoTip.StateMachine.SendEvent(
        		    new ParamEvent<string>("infoTip_default")); }
        		    );
        	}
        	else
        	{
        		_infoTip.StateMachine.SendEvent(
        		    new ParamEvent<string>("infoTip_default"));
        	}
        }
        /// <summary>
        /// The turboWinStates events go to the ColorCorrectionNode's state machine. Which
        /// transitions are valid from the current state is decided by the scene, not by this class.
        /// </summary>
        public void turboWinStates_turbo_start_red()
        {
        	// Each turboWinStates helper builds its own ParamEvent inside the marshalled delegate,
        	// so no event object is shared between calls.
        	Log.Info("Sending event turboWinStates turbo_start_red");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_start_red")); }
        		);
        }	

        /// <summary>
        /// Default true. When already on the game context, false avoids a second trip through the
        /// marshaller.
        /// </summary>
        public void turboWinStates_turbo_start_red_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_start_red");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_start_red")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_start_red"));
        	}
        }
        /// <summary>
        /// turbo_red_green and turbo_green_red further down are distinct strings. Calling the wrong
        /// one sends the reverse transition name.
        /// </summary>
        public void turboWinStates_turbo_red_green()
        {
        	Log.Info("Sending event turboWinStates turbo_red_green");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_red_green")); }
        		);
        }	

        /// <summary>
        /// Same marshal switch. Only the event name changes.
        /// </summary>
        public void turboWinStates_turbo_red_green_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_red_green");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_red_green")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_red_green"));
        	}
        }
        /// <summary>
        /// The reverse-named counterpart of turbo_red_green, sent to the same ColorCorrectionNode
        /// state machine.
        /// </summary>
        public void turboWinStates_turbo_green_red()
        {
        	Log.Info("Sending event turboWinStates turbo_green_red");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_green_red")); }
        		);
        }	

        /// <summary>
        /// Sync form. The unmarshalled branch writes no log line.
        /// </summary>
        public void turboWinStates_turbo_green_red_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_green_red");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_green_red")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_green_red"));
        	}
        }
        /// <summary>
        /// One of two "static" events for turboWinStates. The other is turbo_red_static.
        /// </summary>
        public void turboWinStates_turbo_green_static()
        {
        	Log.Info("Sending event turboWinStates turbo_green_static");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_green_static")); }
        		);
        }	

        /// <summary>
        /// The Sync form for turbo_green_static.
        /// </summary>
        public void turboWinStates_turbo_green_static_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_green_static");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_green_static")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_green_static"));
        	}
        }
        /// <summary>
        /// Pairs with turbo_green_static. Both target turboWinStates, not LogoAnim, which has its
        /// own logo_static.
        /// </summary>
        public void turboWinStates_turbo_red_static()
        {
        	Log.Info("Sending event turboWinStates turbo_red_static");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_red_static")); }
        		);
        }	

        /// <summary>
        /// The Sync form for turbo_red_static.
        /// </summary>
        public void turboWinStates_turbo_red_static_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_red_static");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_red_static")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_red_static"));
        	}
        }
        /// <summary>
        /// The name is turbo_red_start, not turbo_start_red. Both strings exist as separate
        /// helpers, so each one reaches a different transition name.
        /// </summary>
        public void turboWinStates_turbo_red_start()
        {
        	Log.Info("Sending event turboWinStates turbo_red_start");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_red_start")); }
        		);
        }	

        /// <summary>
        /// The Sync form for turbo_red_start.
        /// </summary>
        public void turboWinStates_turbo_red_start_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_red_start");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_red_start")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_red_start"));
        	}
        }
        /// <summary>
        /// The green counterpart of turbo_red_start, sent to the same state machine.
        /// </summary>
        public void turboWinStates_turbo_green_start()
        {
        	Log.Info("Sending event turboWinStates turbo_green_start");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_green_start")); }
        		);
        }	

        /// <summary>
        /// The Sync form for turbo_green_start.
        /// </summary>
        public void turboWinStates_turbo_green_start_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_green_start");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_green_start")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_green_start"));
        	}
        }
        /// <summary>
        /// The plain turbo_start event, a third start variant alongside the red and green ones.
        /// </summary>
        public void turboWinStates_turbo_start()
        {
        	Log.Info("Sending event turboWinStates turbo_start");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		new ParamEvent<string>("turbo_start")); }
        		);
        }	

        /// <summary>
        /// The Sync form for turbo_start.
        /// </summary>
        public void turboWinStates_turbo_start_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event turboWinStates turbo_start");
        		ContextMarshaller.Marshal(Game, ()  => { _turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_start")); }
        		    );
        	}
        	else
        	{
        		_turboWinStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("turbo_start"));
        	}
        }
        /// <summary>
        /// LogoAnim is found under turboWinStates, so it has its own state machine, separate from
        /// the one its parent uses.
        /// </summary>
        public void LogoAnim_logo_anim2()
        {
        	// The LogoAnim_ helpers send to _logoAnim only. A turboWinStates event does not reach
        	// this child through these calls.
        	Log.Info("Sending event LogoAnim logo_anim2");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _logoAnim.StateMachine.SendEvent(
        		new ParamEvent<string>("logo_anim2")); }
        		);
        }	

        /// <summary>
        /// The Sync form for logo_anim2, following the same marshal rule as every other helper.
        /// </summary>
        public void LogoAnim_logo_anim2_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event LogoAnim logo_anim2");
        		ContextMarshaller.Marshal(Game, ()  => { _logoAnim.StateMachine.SendEvent(
        		    new ParamEvent<string>("logo_anim2")); }
        		    );
        	}
        	else
        	{
        		_logoAnim.StateMachine.SendEvent(
        		    new ParamEvent<string>("logo_anim2"));
        	}
        }
        /// <summary>
        /// logo_anim1 and logo_anim2 are separate strings on the same state machine.
        /// </summary>
        public void LogoAnim_logo_anim1()
        {
        	Log.Info("Sending event LogoAnim logo_anim1");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _logoAnim.StateMachine.SendEvent(
        		new ParamEvent<string>("logo_anim1")); }
        		);
        }	

        /// <summary>
        /// The Sync form for logo_anim1.
        /// </summary>
        public void LogoAnim_logo_anim1_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event LogoAnim logo_anim1");
        		ContextMarshaller.Marshal(Game, ()  => { _logoAnim.StateMachine.SendEvent(
        		    new ParamEvent<string>("logo_anim1")); }
        		    );
        	}
        	else
        	{
        		_logoAnim.StateMachine.SendEvent(
        		    new ParamEvent<string>("logo_anim1"));
        	}
        }
        /// <summary>
        /// The LogoAnim event named logo_static. It is distinct from turbo_green_static and
        /// turbo_red_static on the parent.
        /// </summary>
        public void LogoAnim_logo_static()
        {
        	Log.Info("Sending event LogoAnim logo_static");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _logoAnim.StateMachine.SendEvent(
        		new ParamEvent<string>("logo_static")); }
        		);
        }	

        /// <summary>
        /// The Sync form for logo_static.
        /// </summary>
        public void LogoAnim_logo_static_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event LogoAnim logo_static");
        		ContextMarshaller.Marshal(Game, ()  => { _logoAnim.StateMachine.SendEvent(
        		    new ParamEvent<string>("logo_static")); }
        		    );
        	}
        	else
        	{
        		_logoAnim.StateMachine.SendEvent(
        		    new ParamEvent<string>("logo_static"));
        	}
        }
        /// <summary>
        /// WinTxtStates holds WinTxt. Changing the text through WinTxt and driving the animation
        /// here are independent steps.
        /// </summary>
        public void WinTxtStates_winText_anim()
        {
        	// Sends winText_anim to WinTxtStates. Any text that should be visible has to be set on
        	// WinTxt by the caller.
        	Log.Info("Sending event WinTxtStates winText_anim");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _winTxtStates.StateMachine.SendEvent(
        		new ParamEvent<string>("winText_anim")); }
        		);
        }	

        /// <summary>
        /// The Sync form for winText_anim.
        /// </summary>
        public void WinTxtStates_winText_anim_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event WinTxtStates winText_anim");
        		ContextMarshaller.Marshal(Game, ()  => { _winTxtStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("winText_anim")); }
        		    );
        	}
        	else
        	{
        		_winTxtStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("winText_anim"));
        	}
        }
        /// <summary>
        /// winText_end, a separate event on the same WinTxtStates machine.
        /// </summary>
        public void WinTxtStates_winText_end()
        {
        	Log.Info("Sending event WinTxtStates winText_end");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _winTxtStates.StateMachine.SendEvent(
        		new ParamEvent<string>("winText_end")); }
        		);
        }	

        /// <summary>
        /// The Sync form for winText_end.
        /// </summary>
        public void WinTxtStates_winText_end_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event WinTxtStates winText_end");
        		ContextMarshaller.Marshal(Game, ()  => { _winTxtStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("winText_end")); }
        		    );
        	}
        	else
        	{
        		_winTxtStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("winText_end"));
        	}
        }
        /// <summary>
        /// winText_default, the third WinTxtStates event.
        /// </summary>
        public void WinTxtStates_winText_default()
        {
        	Log.Info("Sending event WinTxtStates winText_default");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _winTxtStates.StateMachine.SendEvent(
        		new ParamEvent<string>("winText_default")); }
        		);
        }	

        /// <summary>
        /// The Sync form for winText_default.
        /// </summary>
        public void WinTxtStates_winText_default_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event WinTxtStates winText_default");
        		ContextMarshaller.Marshal(Game, ()  => { _winTxtStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("winText_default")); }
        		    );
        	}
        	else
        	{
        		_winTxtStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("winText_default"));
        	}
        }
        /// <summary>
        /// timerStates is the parent that turbo_win_duration is searched under.
        /// </summary>
        public void timerStates_timer_flicker()
        {
        	// Sends timer_flicker to timerStates. The duration text under it is not touched by
        	// this call.
        	Log.Info("Sending event timerStates timer_flicker");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _timerStates.StateMachine.SendEvent(
        		new ParamEvent<string>("timer_flicker")); }
        		);
        }	

        /// <summary>
        /// The Sync form for timer_flicker.
        /// </summary>
        public void timerStates_timer_flicker_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event timerStates timer_flicker");
        		ContextMarshaller.Marshal(Game, ()  => { _timerStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("timer_flicker")); }
        		    );
        	}
        	else
        	{
        		_timerStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("timer_flicker"));
        	}
        }
        /// <summary>
        /// timer_hide, sent to the same timerStates machine.
        /// </summary>
        public void timerStates_timer_hide()
        {
        	Log.Info("Sending event timerStates timer_hide");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _timerStates.StateMachine.SendEvent(
        		new ParamEvent<string>("timer_hide")); }
        		);
        }	

        /// <summary>
        /// The Sync form for timer_hide.
        /// </summary>
        public void timerStates_timer_hide_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event timerStates timer_hide");
        		ContextMarshaller.Marshal(Game, ()  => { _timerStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("timer_hide")); }
        		    );
        	}
        	else
        	{
        		_timerStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("timer_hide"));
        	}
        }
        /// <summary>
        /// timer_default, the third timerStates event.
        /// </summary>
        public void timerStates_timer_default()
        {
        	Log.Info("Sending event timerStates timer_default");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _timerStates.StateMachine.SendEvent(
        		new ParamEvent<string>("timer_default")); }
        		);
        }	

        /// <summary>
        /// The Sync form for timer_default.
        /// </summary>
        public void timerStates_timer_default_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event timerStates timer_default");
        		ContextMarshaller.Marshal(Game, ()  => { _timerStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("timer_default")); }
        		    );
        	}
        	else
        	{
        		_timerStates.StateMachine.SendEvent(
        		    new ParamEvent<string>("timer_default"));
        	}
        }
        /// <summary>
        /// moreInfoSwich sits under InfoBtn. Its events change only that child's state and do not
        /// touch the button's click wiring.
        /// </summary>
        public void moreInfoSwich_moreInfo_red_brown()
        {
        	// The moreInfoSwich helpers cover eight event strings. Three are single colours (red,
        	// green, brown); five are two-colour names such as red_brown.
        	Log.Info("Sending event moreInfoSwich moreInfo_red_brown");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_red_brown")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_red_brown.
        /// </summary>
        public void moreInfoSwich_moreInfo_red_brown_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_red_brown");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_red_brown")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_red_brown"));
        	}
        }
        /// <summary>
        /// The single-colour event moreInfo_red.
        /// </summary>
        public void moreInfoSwich_moreInfo_red()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_red");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_red")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_red.
        /// </summary>
        public void moreInfoSwich_moreInfo_red_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_red");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_red")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_red"));
        	}
        }
        /// <summary>
        /// The single-colour event moreInfo_green.
        /// </summary>
        public void moreInfoSwich_moreInfo_green()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_green");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_green")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_green.
        /// </summary>
        public void moreInfoSwich_moreInfo_green_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_green");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_green")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_green"));
        	}
        }
        /// <summary>
        /// moreInfo_red_green and moreInfo_green_red are separate strings. Swapping them sends a
        /// different transition name.
        /// </summary>
        public void moreInfoSwich_moreInfo_red_green()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_red_green");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_red_green")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_red_green.
        /// </summary>
        public void moreInfoSwich_moreInfo_red_green_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_red_green");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_red_green")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_red_green"));
        	}
        }
        /// <summary>
        /// moreInfo_brown_red is the reverse-named counterpart of moreInfo_red_brown.
        /// </summary>
        public void moreInfoSwich_moreInfo_brown_red()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_brown_red");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_brown_red")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_brown_red.
        /// </summary>
        public void moreInfoSwich_moreInfo_brown_red_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_brown_red");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_brown_red")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_brown_red"));
        	}
        }
        /// <summary>
        /// moreInfo_green_red is the reverse-named counterpart of moreInfo_red_green.
        /// </summary>
        public void moreInfoSwich_moreInfo_green_red()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_green_red");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_green_red")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_green_red.
        /// </summary>
        public void moreInfoSwich_moreInfo_green_red_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_green_red");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_green_red")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_green_red"));
        	}
        }
        /// <summary>
        /// moreInfo_green_brown has no brown_green counterpart among these helpers.
        /// </summary>
        public void moreInfoSwich_moreInfo_green_brown()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_green_brown");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_green_brown")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_green_brown.
        /// </summary>
        public void moreInfoSwich_moreInfo_green_brown_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_green_brown");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_green_brown")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_green_brown"));
        	}
        }
        /// <summary>
        /// The single-colour event moreInfo_brown.
        /// </summary>
        public void moreInfoSwich_moreInfo_brown()
        {
        	Log.Info("Sending event moreInfoSwich moreInfo_brown");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		new ParamEvent<string>("moreInfo_brown")); }
        		);
        }	

        /// <summary>
        /// The Sync form for moreInfo_brown.
        /// </summary>
        public void moreInfoSwich_moreInfo_brown_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event moreInfoSwich moreInfo_brown");
        		ContextMarshaller.Marshal(Game, ()  => { _moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_brown")); }
        		    );
        	}
        	else
        	{
        		_moreInfoSwich.StateMachine.SendEvent(
        		    new ParamEvent<string>("moreInfo_brown"));
        	}
        }
        /// <summary>
        /// The indicator events target the node that holds the "value" text. Updating Value and
        /// sending "add" are separate calls, and the caller sequences them.
        /// </summary>
        public void indicator_add()
        {
        	// Sends "add" to the indicator. The string carries no amount; any number shown comes
        	// from Value.
        	Log.Info("Sending event indicator add");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _indicator.StateMachine.SendEvent(
        		new ParamEvent<string>("add")); }
        		);
        }	

        /// <summary>
        /// The Sync form for add. With marshal false, the event is sent on the caller's thread and
        /// nothing is logged.
        /// </summary>
        public void indicator_add_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event indicator add");
        		ContextMarshaller.Marshal(Game, ()  => { _indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("add")); }
        		    );
        	}
        	else
        	{
        		_indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("add"));
        	}
        }
        /// <summary>
        /// show_indicator and hide_indicator are separate strings; show_static is a third event on
        /// the same machine.
        /// </summary>
        public void indicator_show_indicator()
        {
        	Log.Info("Sending event indicator show_indicator");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _indicator.StateMachine.SendEvent(
        		new ParamEvent<string>("show_indicator")); }
        		);
        }	

        /// <summary>
        /// The Sync form for show_indicator.
        /// </summary>
        public void indicator_show_indicator_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event indicator show_indicator");
        		ContextMarshaller.Marshal(Game, ()  => { _indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("show_indicator")); }
        		    );
        	}
        	else
        	{
        		_indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("show_indicator"));
        	}
        }
        /// <summary>
        /// show_static, sent to the same indicator state machine as add.
        /// </summary>
        public void indicator_show_static()
        {
        	Log.Info("Sending event indicator show_static");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _indicator.StateMachine.SendEvent(
        		new ParamEvent<string>("show_static")); }
        		);
        }	

        /// <summary>
        /// The Sync form for show_static.
        /// </summary>
        public void indicator_show_static_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event indicator show_static");
        		ContextMarshaller.Marshal(Game, ()  => { _indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("show_static")); }
        		    );
        	}
        	else
        	{
        		_indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("show_static"));
        	}
        }
        /// <summary>
        /// hide_indicator, the counterpart to show_indicator.
        /// </summary>
        public void indicator_hide_indicator()
        {
        	Log.Info("Sending event indicator hide_indicator");
        	ContextMarshaller.MarshalAsync(Game, ()  => { _indicator.StateMachine.SendEvent(
        		new ParamEvent<string>("hide_indicator")); }
        		);
        }	

        /// <summary>
        /// The Sync form for hide_indicator, the last helper in the region.
        /// </summary>
        public void indicator_hide_indicator_Sync(bool marshal = true)
        {
        	if(marshal)
        	{        
        		Log.Info("Sending event indicator hide_indicator");
        		ContextMarshaller.Marshal(Game, ()  => { _indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("hide_indicator")); }
        		    );
        	}
        	else
        	{
        		_indicator.StateMachine.SendEvent(
        		    new ParamEvent<string>("hide_indicator"));
        	}
        }

        #endregion

        /// <summary>
        /// Raised from the button's Clicked handler with no arguments. Subscribers cannot tell
        /// which press triggered it, only that one happened.
        /// </summary>
        public event Action BoostBtnClicked;
        /// <summary>
        /// Raised by OnInfoBtnClicked. It carries no arguments, and it does not report the state of
        /// moreInfoSwich under the button.
        /// </summary>
        public event Action InfoBtnClicked;
        /// <summary>
        /// Raised by OnfakeBtnClicked. The event keeps the lowercase spelling of the scene node.
        /// </summary>
        public event Action fakeBtnClicked;
        /// <summary>
        /// Virtual so subclasses can intercept the click. An override that skips the base call
        /// suppresses both the log line and the BoostBtnClicked event.
        /// </summary>
        protected virtual void OnBoostBtnClicked()
        {
            // Logged whether or not anyone is subscribed, so the log shows every click the handler
            // receives.
            Log.Info("BoostBtnClicked");
            // With no subscribers the event field is null, and invoking it would throw. The check
            // skips the call in that case.
            if(BoostBtnClicked != null)
            {
                // Subscribers run synchronously, inside the button's Clicked handling. An
                // exception from a subscriber propagates back into that call.
                BoostBtnClicked();
            }
        }
        /// <summary>
        /// Same pattern for InfoBtn. If there are no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            // Written before the subscriber check, so an unobserved click still leaves a trace in
            // the log.
            Log.Info("InfoBtnClicked");
            // Same null guard as the boost handler.
            if(InfoBtnClicked != null)
            {
                // Invokes every subscriber in turn, with no arguments.
                InfoBtnClicked();
            }
        }
        /// <summary>
        /// Same pattern for fakeBtn. The member names keep the lowercase "fake" to match the scene
        /// node.
        /// </summary>
        protected virtual void OnfakeBtnClicked()
        {
            // Logged under the same type-named logger as the other two handlers.
            Log.Info("fakeBtnClicked");
            // Same null guard. With no subscribers the click is only logged.
            if(fakeBtnClicked != null)
            {
                // The last of the three click re-raises. Subscribers get no data beyond the fact
                // that a click happened.
                fakeBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes from the buttons before base disposal, so a disposed view no longer
        /// receives clicks from nodes that may outlive it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A trace line marks entry to Dispose before any handler is detached.
            Log.Trace("Dispose");

            // The null guards cover a view whose verification stopped partway, where later button
            // fields were never assigned.
            if(_boostBtn != null)
                _boostBtn.Clicked -= OnBoostBtnClicked;
            // Removing a handler that was never added has no effect, so this check only protects
            // against a null field.
            if(_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
            // fakeBtn is the last button found, so it is the most likely to be null after a
            // partial verification.
            if(_fakeBtn != null)
                _fakeBtn.Clicked -= OnfakeBtnClicked;
                
            // Base disposal runs last, after the handlers are detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger is shared by all instances. Entries carry the type name, not an instance
        /// identity.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TurboWinsViewBase>();
    }
}
