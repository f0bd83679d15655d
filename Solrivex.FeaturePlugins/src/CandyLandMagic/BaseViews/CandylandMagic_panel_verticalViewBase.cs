/*
 * Wraps a loaded scene subtree in a node that exposes its named children, turns two button clicks
 * into C# events, and drives the children's state machines with fixed string events. The
 * constructor adds the given root as a child and then looks up each named node once. Each lookup
 * starts from a node found earlier, and construction throws a ViewVerificationException at the
 * first name that cannot be found. After that, read-only properties return the found nodes. Each
 * Send method pair pushes one event string to one node's StateMachine, either through
 * ContextMarshaller or, in the Sync form with marshal false, directly in the caller's call.
 * Dispose detaches the two click handlers before the base node is disposed.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Derives from Pulse.Scene.Node, so the wrapper itself can be placed in a scene. It takes its
    /// Game and ContentManager from the root it wraps and copies that root's BoundingRect, so at
    /// construction it covers the same rectangle as the wrapped content.
    /// </summary>
    public class CandylandMagic_panel_verticalViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by all instances and named after the class. The constructor,
        /// lifecycle hooks and Dispose log at trace level, while state events and button clicks log
        /// at info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panel_verticalViewBase", null);
        #pragma warning disable 169

        /// <summary>
        /// Set first in InitializeComponent to the node given to the constructor. Every other field
        /// is found somewhere beneath it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// The only node searched for directly under _root. Every later lookup starts from _modes
        /// or from a node found under it, so a different Modes node in the content changes where
        /// all the other names are resolved.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Found under _modes and exposed through its property only. No Send method targets it; the
        /// tooltip events go to _tooltip instead.
        /// </summary>
        protected Pulse.Scene.Node _tooltipPlaceholder;
        /// <summary>
        /// Found under _modes and only exposed through Holder. Nothing in this class sends events
        /// to it or changes it.
        /// </summary>
        protected Pulse.Scene.Node _holder;
        /// <summary>
        /// Besides receiving the tooltip_* events, this node is the search root for _minsTExt,
        /// which is the only lookup scoped to it.
        /// </summary>
        protected Pulse.Scene.Node _tooltip;
        /// <summary>
        /// The field keeps the exact casing of the node name it is looked up by, "minsTExt".
        /// Nothing in this class writes its text.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _minsTExt;
        /// <summary>
        /// Target of the two partAnimStates_* event pairs. It is searched under _modes, not under
        /// the panel button.
        /// </summary>
        protected Pulse.Scene.Node _partAnimStates;
        /// <summary>
        /// A ButtonNode whose Clicked event is wired to OnpanelBtnClicked. It is also the search
        /// root for _panelStates, so the panel's state nodes are looked up inside the button.
        /// </summary>
        protected Pulse.Scene.ButtonNode _panelBtn;
        /// <summary>
        /// Found under _panelBtn, and the parent from which the timer, text, challenge and t1
        /// branches are all searched. It receives the six panelStates_* events.
        /// </summary>
        protected Pulse.Scene.Node _panelStates;
        /// <summary>
        /// Root of the regular timer branch, searched under _panelStates. It takes the same four
        /// timer_* event strings as _timerChallengeBGStates but is a separate state machine.
        /// </summary>
        protected Pulse.Scene.Node _timerBGStates;
        /// <summary>
        /// Looked up by the name "timerStates", which the challenge branch also uses. The two
        /// fields are told apart only because each search starts from a different parent, so the
        /// parent's name is prefixed to the field name.
        /// </summary>
        protected Pulse.Scene.Node _timerBGStatestimerStates;
        /// <summary>
        /// Looked up by the name "timerTxt" under the regular timerStates node. The challenge
        /// branch has a node of the same name, found under its own parent.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _timerBGStatestimerStatestimerTxt;
        /// <summary>
        /// Found under _panelStates. It has no events and serves as the search root for
        /// _currencyAmount.
        /// </summary>
        protected Pulse.Scene.Node _text;
        /// <summary>
        /// Text node found under _text. This class never sets its value.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _currencyAmount;
        /// <summary>
        /// Found under _panelStates. It is the search root for the challenge timer branch and
        /// receives no events itself.
        /// </summary>
        protected Pulse.Scene.Node _bGChallenge;
        /// <summary>
        /// Root of the challenge timer branch. It takes the same timer_hide, timer_static_hide,
        /// timer_show and timer_static strings as _timerBGStates.
        /// </summary>
        protected Pulse.Scene.Node _timerChallengeBGStates;
        /// <summary>
        /// Second node named "timerStates", resolved under _timerChallengeBGStates. The
        /// last_day_timer and default_timer events sent here do not reach the regular timer branch.
        /// </summary>
        protected Pulse.Scene.Node _timerChallengeBGStatestimerStates;
        /// <summary>
        /// Second node named "timerTxt", resolved under the challenge timerStates node.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _timerChallengeBGStatestimerStatestimerTxt;
        /// <summary>
        /// Found under _panelStates and used only as the search root for _challengeAmount. It has a
        /// property but no Send methods.
        /// </summary>
        protected Pulse.Scene.Node _t1;
        /// <summary>
        /// Text node found under _t1. This class never sets its value.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _challengeAmount;
        /// <summary>
        /// Looked up last, under _modes. Its Clicked event is wired to OnarrowBtnClicked right
        /// after this lookup succeeds.
        /// </summary>
        protected Pulse.Scene.ButtonNode _arrowBtn;

        #pragma warning restore 169

        /// <summary>
        /// Returns the wrapped root node, not this wrapper. Once the constructor has returned, this
        /// and every other getter below return a non-null node, because construction throws if any
        /// lookup fails.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }
        public Pulse.Scene.Node TooltipPlaceholder
        {
            get
            {
                return _tooltipPlaceholder;
            }
        }
        public Pulse.Scene.Node Holder
        {
            get
            {
                return _holder;
            }
        }
        public Pulse.Scene.Node Tooltip
        {
            get
            {
                return _tooltip;
            }
        }
        /// <summary>
        /// Nothing in this class writes to any BitmapTextNode field. Outside code can reach them
        /// only through getters like this one; subclasses can also use the protected fields.
        /// </summary>
        public Pulse.Scene.BitmapTextNode MinsTExt
        {
            get
            {
                return _minsTExt;
            }
        }
        public Pulse.Scene.Node PartAnimStates
        {
            get
            {
                return _partAnimStates;
            }
        }
        /// <summary>
        /// Exposes the button itself. Code that attaches its own handler to its Clicked event gets
        /// clicks alongside panelBtnClicked, and Dispose does not detach that handler.
        /// </summary>
        public Pulse.Scene.ButtonNode PanelBtn
        {
            get
            {
                return _panelBtn;
            }
        }
        public Pulse.Scene.Node PanelStates
        {
            get
            {
                return _panelStates;
            }
        }
        public Pulse.Scene.Node TimerBGStates
        {
            get
            {
                return _timerBGStates;
            }
        }
        /// <summary>
        /// Returns the "timerStates" node from the regular timer branch; the challenge one is
        /// TimerChallengeBGStatestimerStates.
        /// </summary>
        public Pulse.Scene.Node TimerBGStatestimerStates
        {
            get
            {
                return _timerBGStatestimerStates;
            }
        }
        public Pulse.Scene.BitmapTextNode TimerBGStatestimerStatestimerTxt
        {
            get
            {
                return _timerBGStatestimerStatestimerTxt;
            }
        }
        public Pulse.Scene.Node Text
        {
            get
            {
                return _text;
            }
        }
        public Pulse.Scene.BitmapTextNode CurrencyAmount
        {
            get
            {
                return _currencyAmount;
            }
        }
        public Pulse.Scene.Node BGChallenge
        {
            get
            {
                return _bGChallenge;
            }
        }
        public Pulse.Scene.Node TimerChallengeBGStates
        {
            get
            {
                return _timerChallengeBGStates;
            }
        }
        public Pulse.Scene.Node TimerChallengeBGStatestimerStates
        {
            get
            {
                return _timerChallengeBGStatestimerStates;
            }
        }
        public Pulse.Scene.BitmapTextNode TimerChallengeBGStatestimerStatestimerTxt
        {
            get
            {
                return _timerChallengeBGStatestimerStatestimerTxt;
            }
        }
        /// <summary>
        /// Returns the node stored in _t1, which is never null after construction.
        /// </summary>
        public Pulse.Scene.Node T1
        {
            get
            {
                return _t1;
            }
        }
        public Pulse.Scene.BitmapTextNode ChallengeAmount
        {
            get
            {
                return _challengeAmount;
            }
        }
        public Pulse.Scene.ButtonNode ArrowBtn
        {
            get
            {
                return _arrowBtn;
            }
        }
        /// <summary>
        /// Raised with no arguments by OnpanelBtnClicked each time _panelBtn fires Clicked.
        /// Handlers run in subscription order inside that call.
        /// </summary>
        public event System.Action panelBtnClicked;
        /// <summary>
        /// Raised by OnarrowBtnClicked for each _arrowBtn click. Nothing here clears its
        /// subscribers, including Dispose.
        /// </summary>
        public event System.Action arrowBtnClicked;
        /// <summary>
        /// The root must not be null: root.Game is read for the base call, so a null root fails
        /// before anything is logged. BoundingRect is copied and the root is added as a child
        /// before the lookups run. If a lookup throws, the root has already been attached to this
        /// partly built wrapper, and the exception propagates to the caller.
        /// </summary>
        public CandylandMagic_panel_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");            
            BoundingRect = root.BoundingRect;
            // Adding the root before InitializeComponent places every found node inside this
            // wrapper's subtree.
            AddChild(root);
            InitializeComponent(root);
        }        

        /// <summary>
        /// Adds only a trace line, then defers to the base node. Subclasses that override it should
        /// still reach base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }        

        /// <summary>
        /// Mirrors OnInitialize: it logs at trace level and leaves all deinitialization to the base
        /// class. The click handlers stay attached until Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }        

        /// <summary>
        /// Resolves every named node in a fixed top-down order, each search scoped to a parent
        /// found just before. It stops at the first miss. For example, if no "timerStates" exists
        /// under timerBGStates, it throws "Can not find field _timerBGStatestimerStates", and none
        /// of the later fields or click handlers are set. The two click subscriptions happen only
        /// after all lookups succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(null == _modes)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            }
            _tooltipPlaceholder = _modes.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
            if(null == _tooltipPlaceholder)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipPlaceholder");
            }
            _holder = _modes.BfSearch<Pulse.Scene.Node>("holder");
            if(null == _holder)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holder");
            }
            _tooltip = _modes.BfSearch<Pulse.Scene.Node>("tooltip");
            if(null == _tooltip)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltip");
            }
            _minsTExt = _tooltip.BfSearch<Pulse.Scene.BitmapTextNode>("minsTExt");
            if(null == _minsTExt)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minsTExt");
            }
            _partAnimStates = _modes.BfSearch<Pulse.Scene.Node>("partAnimStates");
            if(null == _partAnimStates)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _partAnimStates");
            }
            _panelBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
            if(null == _panelBtn)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtn");
            }
            _panelStates = _panelBtn.BfSearch<Pulse.Scene.Node>("panelStates");
            if(null == _panelStates)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelStates");
            }
            _timerBGStates = _panelStates.BfSearch<Pulse.Scene.Node>("timerBGStates");
            if(null == _timerBGStates)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerBGStates");
            }
            _timerBGStatestimerStates = _timerBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
            if(null == _timerBGStatestimerStates)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerBGStatestimerStates");
            }
            _timerBGStatestimerStatestimerTxt = _timerBGStatestimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if(null == _timerBGStatestimerStatestimerTxt)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerBGStatestimerStatestimerTxt");
            }
            _text = _panelStates.BfSearch<Pulse.Scene.Node>("text");
            if(null == _text)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _text");
            }
            _currencyAmount = _text.BfSearch<Pulse.Scene.BitmapTextNode>("currencyAmount");
            if(null == _currencyAmount)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _currencyAmount");
            }
            _bGChallenge = _panelStates.BfSearch<Pulse.Scene.Node>("BGChallenge");
            if(null == _bGChallenge)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bGChallenge");
            }
            _timerChallengeBGStates = _bGChallenge.BfSearch<Pulse.Scene.Node>("timerChallengeBGStates");
            if(null == _timerChallengeBGStates)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerChallengeBGStates");
            }
            _timerChallengeBGStatestimerStates = _timerChallengeBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
            if(null == _timerChallengeBGStatestimerStates)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerChallengeBGStatestimerStates");
            }
            _timerChallengeBGStatestimerStatestimerTxt = _timerChallengeBGStatestimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if(null == _timerChallengeBGStatestimerStatestimerTxt)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerChallengeBGStatestimerStatestimerTxt");
            }
            _t1 = _panelStates.BfSearch<Pulse.Scene.Node>("t1");
            if(null == _t1)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _t1");
            }
            _challengeAmount = _t1.BfSearch<Pulse.Scene.BitmapTextNode>("challengeAmount");
            if(null == _challengeAmount)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _challengeAmount");
            }
            _arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
            if(null == _arrowBtn)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _arrowBtn");
            }
            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }
        /// <summary>
        /// The plain form logs, then hands a lambda to ContextMarshaller.MarshalAsync instead of
        /// sending inline. The lambda reads _modes and builds a new ParamEvent when it runs, not
        /// when it is queued.
        /// </summary>
        public void Modes_hide() 
        {
            Log.Info("Sending event Modes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Sync form: with marshal true (the default) it logs and passes the send to
        /// ContextMarshaller.Marshal. With false it sends in the caller's own call and writes no
        /// log line. Every _Sync method below follows this same pattern.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))); 
            }
            else
            {
                // This unmarshalled branch is the only path that sends without an info log entry.
                // Sends made through it therefore do not show up in the log.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));   
            }            
        }
        /// <summary>
        /// Modes takes eight event strings through these pairs. This class keeps no record of the
        /// current mode and does not check that an event suits it. The string is passed as is to
        /// _modes.StateMachine.
        /// </summary>
        public void Modes_minimize_bonus() 
        {
            Log.Info("Sending event Modes minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus")));
        }
        public void Modes_minimize_bonus_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus"));   
            }            
        }
        public void Modes_minimize() 
        {
            Log.Info("Sending event Modes minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize")));
        }
        public void Modes_minimize_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize"));   
            }            
        }
        /// <summary>
        /// A separate event string from both "minimize" and "minimize_bonus". Calling this does not
        /// send either of those; the class never sends more than one event per call.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus() 
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_to_minimize_bonus")));
        }
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_to_minimize_bonus"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_to_minimize_bonus"));   
            }            
        }
        /// <summary>
        /// Sends "maximize" to the same _modes state machine as the minimize and hide events.
        /// Whether it has an effect in the current state depends on how that machine is set up in
        /// the content.
        /// </summary>
        public void Modes_maximize() 
        {
            Log.Info("Sending event Modes maximize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
        }
        public void Modes_maximize_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize"));   
            }            
        }
        /// <summary>
        /// Sends "maximize_bonus" to _modes. The plain form returns without waiting for the send,
        /// which happens whenever the marshaller runs the lambda.
        /// </summary>
        public void Modes_maximize_bonus() 
        {
            Log.Info("Sending event Modes maximize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize_bonus")));
        }
        public void Modes_maximize_bonus_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize_bonus"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize_bonus"));   
            }            
        }
        /// <summary>
        /// The reverse of minimize_to_minimize_bonus by name only; the class does not pair the two
        /// or track which was sent last.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize() 
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus_to_minimize")));
        }
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus_to_minimize"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus_to_minimize"));   
            }            
        }
        /// <summary>
        /// "default" here is a literal event string sent to the state machine, not the C# keyword.
        /// </summary>
        public void Modes_default() 
        {
            Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        public void Modes_default_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");   
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"))); 
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));   
            }            
        }
        /// <summary>
        /// The tooltip takes four show_game_* strings and one hide_Tooltip string. All go to
        /// _tooltip, not to _tooltipPlaceholder. Showing a second tooltip sends just the new event;
        /// nothing here hides the previous one first.
        /// </summary>
        public void tooltip_show_game_keepTrackTooltip() 
        {
            Log.Info("Sending event tooltip show_game_keepTrackTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_keepTrackTooltip")));
        }
        public void tooltip_show_game_keepTrackTooltip_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_keepTrackTooltip");   
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_keepTrackTooltip"))); 
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_keepTrackTooltip"));   
            }            
        }
        /// <summary>
        /// Sends show_game_lastMinsTooltip to _tooltip. The minsTExt text node sits under the same
        /// tooltip node, but this method does not set its text.
        /// </summary>
        public void tooltip_show_game_lastMinsTooltip() 
        {
            Log.Info("Sending event tooltip show_game_lastMinsTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_lastMinsTooltip")));
        }
        public void tooltip_show_game_lastMinsTooltip_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_lastMinsTooltip");   
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_lastMinsTooltip"))); 
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_lastMinsTooltip"));   
            }            
        }
        public void tooltip_show_game_spinUpTooltip() 
        {
            Log.Info("Sending event tooltip show_game_spinUpTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_spinUpTooltip")));
        }
        public void tooltip_show_game_spinUpTooltip_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_spinUpTooltip");   
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_spinUpTooltip"))); 
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_spinUpTooltip"));   
            }            
        }
        public void tooltip_show_game_raiseBetTooltip() 
        {
            Log.Info("Sending event tooltip show_game_raiseBetTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_raiseBetTooltip")));
        }
        public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_raiseBetTooltip");   
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_raiseBetTooltip"))); 
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_game_raiseBetTooltip"));   
            }            
        }
        /// <summary>
        /// The only tooltip event whose name does not start with show_game_. It targets the same
        /// _tooltip state machine as the show events.
        /// </summary>
        public void tooltip_hide_Tooltip() 
        {
            Log.Info("Sending event tooltip hide_Tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_Tooltip")));
        }
        public void tooltip_hide_Tooltip_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");   
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_Tooltip"))); 
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_Tooltip"));   
            }            
        }
        /// <summary>
        /// partAnimStates takes two event strings, "part_anim" and "part_empty". They go to its own
        /// state machine and not to the panel nodes.
        /// </summary>
        public void partAnimStates_part_anim() 
        {
            Log.Info("Sending event partAnimStates part_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_anim")));
        }
        public void partAnimStates_part_anim_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event partAnimStates part_anim");   
                Pulse.ContextMarshaller.Marshal(Game, () => _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_anim"))); 
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_anim"));   
            }            
        }
        /// <summary>
        /// Sends "part_empty" to _partAnimStates. The Sync form with marshal false runs it before
        /// returning.
        /// </summary>
        public void partAnimStates_part_empty() 
        {
            Log.Info("Sending event partAnimStates part_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_empty")));
        }
        public void partAnimStates_part_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event partAnimStates part_empty");   
                Pulse.ContextMarshaller.Marshal(Game, () => _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_empty"))); 
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_empty"));   
            }            
        }
        /// <summary>
        /// The button's own state machine gets "dis". Sending it does not touch the Clicked
        /// subscription made in InitializeComponent, so this class will still raise panelBtnClicked
        /// for any Clicked the button fires.
        /// </summary>
        public void panelBtn_dis() 
        {
            Log.Info("Sending event panelBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        public void panelBtn_dis_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))); 
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));   
            }            
        }
        /// <summary>
        /// Sends "up" to _panelBtn. _arrowBtn takes the same string through arrowBtn_up, but each
        /// method reaches only its own button.
        /// </summary>
        public void panelBtn_up() 
        {
            Log.Info("Sending event panelBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        public void panelBtn_up_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); 
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));   
            }            
        }
        /// <summary>
        /// panelStates takes six event strings: challenge_static, regular_anim, challenge_regular,
        /// challenge_anim, regular_challenge and regular_static. None of them are forwarded to the
        /// timer nodes beneath it; those need their own calls.
        /// </summary>
        public void panelStates_challenge_static() 
        {
            Log.Info("Sending event panelStates challenge_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_static")));
        }
        public void panelStates_challenge_static_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates challenge_static");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_static"))); 
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_static"));   
            }            
        }
        public void panelStates_regular_anim() 
        {
            Log.Info("Sending event panelStates regular_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_anim")));
        }
        public void panelStates_regular_anim_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates regular_anim");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_anim"))); 
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_anim"));   
            }            
        }
        /// <summary>
        /// Switches _panelStates via "challenge_regular". The timer branches under the panel keep
        /// whatever state they were last sent.
        /// </summary>
        public void panelStates_challenge_regular() 
        {
            Log.Info("Sending event panelStates challenge_regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_regular")));
        }
        public void panelStates_challenge_regular_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates challenge_regular");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_regular"))); 
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_regular"));   
            }            
        }
        public void panelStates_challenge_anim() 
        {
            Log.Info("Sending event panelStates challenge_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_anim")));
        }
        public void panelStates_challenge_anim_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates challenge_anim");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_anim"))); 
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challenge_anim"));   
            }            
        }
        /// <summary>
        /// Sends "regular_challenge" to _panelStates only. The challenge timer under BGChallenge
        /// gets no event from this call.
        /// </summary>
        public void panelStates_regular_challenge() 
        {
            Log.Info("Sending event panelStates regular_challenge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_challenge")));
        }
        public void panelStates_regular_challenge_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates regular_challenge");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_challenge"))); 
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_challenge"));   
            }            
        }
        public void panelStates_regular_static() 
        {
            Log.Info("Sending event panelStates regular_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_static")));
        }
        public void panelStates_regular_static_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates regular_static");   
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_static"))); 
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular_static"));   
            }            
        }
        /// <summary>
        /// The regular timer background takes four events: timer_hide, timer_static_hide,
        /// timer_show and timer_static. The challenge timer takes the same strings through the
        /// timerChallengeBGStates_* methods. To change both, a caller must call both sets.
        /// </summary>
        public void timerBGStates_timer_hide() 
        {
            Log.Info("Sending event timerBGStates timer_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide")));
        }
        public void timerBGStates_timer_hide_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_hide");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide"))); 
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide"));   
            }            
        }
        public void timerBGStates_timer_static_hide() 
        {
            Log.Info("Sending event timerBGStates timer_static_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static_hide")));
        }
        public void timerBGStates_timer_static_hide_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static_hide");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static_hide"))); 
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static_hide"));   
            }            
        }
        /// <summary>
        /// Sends "timer_show" to the regular timer background only. It does not change the nested
        /// timerStates node, which has its own last_day_timer and default_timer events.
        /// </summary>
        public void timerBGStates_timer_show() 
        {
            Log.Info("Sending event timerBGStates timer_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show")));
        }
        public void timerBGStates_timer_show_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_show");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show"))); 
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show"));   
            }            
        }
        public void timerBGStates_timer_static() 
        {
            Log.Info("Sending event timerBGStates timer_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static")));
        }
        public void timerBGStates_timer_static_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static"))); 
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static"));   
            }            
        }
        /// <summary>
        /// Targets the "timerStates" node found under _timerBGStates. The challenge counterpart is
        /// timerChallengeBGStatestimerStates_last_day_timer.
        /// </summary>
        public void timerBGStatestimerStates_last_day_timer() 
        {
            Log.Info("Sending event timerBGStatestimerStates last_day_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
        }
        public void timerBGStatestimerStates_last_day_timer_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStatestimerStates last_day_timer");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"))); 
            }
            else
            {
                _timerBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"));   
            }            
        }
        /// <summary>
        /// Sends "default_timer" to the regular branch's timerStates node. This class never sets
        /// the timerTxt text beneath it.
        /// </summary>
        public void timerBGStatestimerStates_default_timer() 
        {
            Log.Info("Sending event timerBGStatestimerStates default_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
        }
        public void timerBGStatestimerStates_default_timer_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStatestimerStates default_timer");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"))); 
            }
            else
            {
                _timerBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"));   
            }            
        }
        /// <summary>
        /// Same event string as timerBGStates_timer_hide, but aimed at _timerChallengeBGStates, so
        /// it hides only the challenge timer background.
        /// </summary>
        public void timerChallengeBGStates_timer_hide() 
        {
            Log.Info("Sending event timerChallengeBGStates timer_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide")));
        }
        public void timerChallengeBGStates_timer_hide_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerChallengeBGStates timer_hide");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide"))); 
            }
            else
            {
                _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide"));   
            }            
        }
        public void timerChallengeBGStates_timer_static_hide() 
        {
            Log.Info("Sending event timerChallengeBGStates timer_static_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static_hide")));
        }
        public void timerChallengeBGStates_timer_static_hide_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerChallengeBGStates timer_static_hide");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static_hide"))); 
            }
            else
            {
                _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static_hide"));   
            }            
        }
        /// <summary>
        /// Sends "timer_show" to the challenge timer background; the regular timer background is
        /// unaffected.
        /// </summary>
        public void timerChallengeBGStates_timer_show() 
        {
            Log.Info("Sending event timerChallengeBGStates timer_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show")));
        }
        public void timerChallengeBGStates_timer_show_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerChallengeBGStates timer_show");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show"))); 
            }
            else
            {
                _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show"));   
            }            
        }
        public void timerChallengeBGStates_timer_static() 
        {
            Log.Info("Sending event timerChallengeBGStates timer_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static")));
        }
        public void timerChallengeBGStates_timer_static_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerChallengeBGStates timer_static");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static"))); 
            }
            else
            {
                _timerChallengeBGStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static"));   
            }            
        }
        /// <summary>
        /// Goes to the "timerStates" node found under _timerChallengeBGStates. That node shares its
        /// name with the regular branch's node but was resolved separately.
        /// </summary>
        public void timerChallengeBGStatestimerStates_last_day_timer() 
        {
            Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
        }
        public void timerChallengeBGStatestimerStates_last_day_timer_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"))); 
            }
            else
            {
                _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"));   
            }            
        }
        /// <summary>
        /// Sends "default_timer" to the challenge branch's timerStates node only.
        /// </summary>
        public void timerChallengeBGStatestimerStates_default_timer() 
        {
            Log.Info("Sending event timerChallengeBGStatestimerStates default_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
        }
        public void timerChallengeBGStatestimerStates_default_timer_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event timerChallengeBGStatestimerStates default_timer");   
                Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"))); 
            }
            else
            {
                _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"));   
            }            
        }
        /// <summary>
        /// The arrow button takes three event strings: up2, dis and up. It is the only node here
        /// with an "up2" event.
        /// </summary>
        public void arrowBtn_up2() 
        {
            Log.Info("Sending event arrowBtn up2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")));
        }
        public void arrowBtn_up2_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");   
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"))); 
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));   
            }            
        }
        /// <summary>
        /// Sends "dis" to the arrow button's state machine. Like panelBtn_dis, it leaves the
        /// OnarrowBtnClicked subscription attached.
        /// </summary>
        public void arrowBtn_dis() 
        {
            Log.Info("Sending event arrowBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        public void arrowBtn_dis_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");   
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))); 
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));   
            }            
        }
        public void arrowBtn_up() 
        {
            Log.Info("Sending event arrowBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        public void arrowBtn_up_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");   
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); 
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));   
            }            
        }
        /// <summary>
        /// Attached to _panelBtn.Clicked in InitializeComponent. It is virtual, so a subclass
        /// override that does not call this base method stops panelBtnClicked from being raised.
        /// The null check skips the call when nothing has subscribed.
        /// </summary>
        protected virtual void OnpanelBtnClicked() 
        {
            Log.Info("panelBtnClicked");
            if(null != panelBtnClicked)
            {
                panelBtnClicked();
            }
        }
        /// <summary>
        /// Counterpart for _arrowBtn.Clicked: logs at info level, then raises arrowBtnClicked if it
        /// has subscribers. An override can add behavior before or after calling this.
        /// </summary>
        protected virtual void OnarrowBtnClicked() 
        {
            Log.Info("arrowBtnClicked");
            if(null != arrowBtnClicked)
            {
                arrowBtnClicked();
            }
        }
        /// <summary>
        /// Detaches both click handlers before the base node is disposed, so later Clicked firings
        /// from the buttons no longer reach this wrapper. The null checks let it run even if the
        /// lookups stopped before the buttons were found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");            
            if(null != _panelBtn) _panelBtn.Clicked -= OnpanelBtnClicked;
            if(null != _arrowBtn) _arrowBtn.Clicked -= OnarrowBtnClicked;

            // Called last, after the handlers are gone; disposing the child tree is left entirely
            // to the base class.
            base.Dispose(disposing);
        }        
    }
}
