/*
 * Wraps a vertical puzzle panel's scene subtree. The constructor attaches the given root as a
 * child, and InitializeComponent then resolves eleven named nodes beneath it in a fixed
 * parent-to-child chain, stores them in protected fields and hooks both buttons' Clicked events.
 * Afterwards callers drive the scene by sending string events to the state machines of seven of
 * those nodes. Each event has an Async method that hands the send to ContextMarshaller with
 * this.Game, and a Sync method that marshals by default or sends directly. Clicks travel the other
 * way, from a button's Clicked through OnpanelBtnClicked or OnarrowBtnClicked to the matching
 * public event, and Dispose unhooks both buttons before the base node is disposed.
 */
using System;
using System.Linq;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    /// <summary>
    /// View over a scene subtree for the vertical puzzle panel. It looks up its named nodes once at
    /// construction, exposes them, and wraps every state machine event it can send to them in a
    /// pair of methods.
    /// </summary>
    public class PuzzleHl_panel_old_verticalViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Every field below is set in the constructor or the constructor throws, so none of them
        /// is null in a constructed instance.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found directly under the root. It is the parent searched for six of the other nodes, and
        /// every Modes_ method sends its event to this node's StateMachine.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Found under _modes and only exposed through TooltipPlaceholder; no method in this class
        /// sends events to it or reads it after the lookup.
        /// </summary>
        protected Pulse.Scene.Node _tooltipPlaceholder;
        /// <summary>
        /// Found under _modes and, like the tooltip placeholder, only exposed through its getter;
        /// the class keeps no other use of it.
        /// </summary>
        protected Pulse.Scene.Node _holder;
        /// <summary>
        /// Found under _modes; it is the node whose StateMachine receives the three tooltip_
        /// events.
        /// </summary>
        protected Pulse.Scene.Node _tooltip;
        /// <summary>
        /// Plays two roles: it is a state machine target for the timer_ events, and it is the
        /// parent searched for _timerStates, so it must be resolved first.
        /// </summary>
        protected Pulse.Scene.Node _timerBGStates;
        /// <summary>
        /// Found under _timerBGStates rather than _modes, and in turn the parent searched for
        /// _timerTxt.
        /// </summary>
        protected Pulse.Scene.Node _timerStates;
        /// <summary>
        /// A text node three levels below Modes. No method here writes its text, so any countdown
        /// display must be set by callers through TimerTxt.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _timerTxt;
        /// <summary>
        /// Found under _modes. Its Clicked event is hooked at the end of InitializeComponent and
        /// unhooked in Dispose, and it is also the parent searched for _panelStates.
        /// </summary>
        protected Pulse.Scene.ButtonNode _panelBtn;
        /// <summary>
        /// Found inside the panel button, and the parent searched for _currencyAmount.
        /// </summary>
        protected Pulse.Scene.Node _panelStates;
        /// <summary>
        /// A text node found under _panelStates; like the timer text, nothing in this class sets
        /// its content.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _currencyAmount;
        /// <summary>
        /// Found under _modes. It takes the same Clicked hook and Dispose unhook as the panel
        /// button, and receives up2, dis and up events.
        /// </summary>
        protected Pulse.Scene.ButtonNode _arrowBtn;

        /// <summary>
        /// Returns the node passed to the constructor, which after construction is a child of this
        /// view, not the view itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        /// <summary>
        /// These getters return the fields resolved at construction and have no setters, so outside
        /// code can't repoint them; only this class and subclasses, through the protected fields,
        /// can.
        /// </summary>
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Pulse.Scene.Node Holder { get { return _holder; } }
        public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
        public Pulse.Scene.Node TimerBGStates { get { return _timerBGStates; } }
        public Pulse.Scene.Node TimerStates { get { return _timerStates; } }
        public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public Pulse.Scene.ButtonNode PanelBtn { get { return _panelBtn; } }
        public Pulse.Scene.Node PanelStates { get { return _panelStates; } }
        public Pulse.Scene.BitmapTextNode CurrencyAmount { get { return _currencyAmount; } }
        public Pulse.Scene.ButtonNode ArrowBtn { get { return _arrowBtn; } }

        /// <summary>
        /// One logger is shared by all instances, so log lines from different panels carry the same
        /// name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panel_old_verticalViewBase");
        /// <summary>
        /// Use this constructor to create view and bind it with another existing node from scene tree.
        /// For example root could be "stage" node from your current scene
        /// </summary>
        /// <param name="root"></param>
        public PuzzleHl_panel_old_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {   
            // The bounds are copied before the root is attached, so this node has the root's size
            // from the start.
            Log.Trace("Constructor");
        	// The base constructor received root.Game and root.ContentManager, so this view shares
        	// the root's game, and that game is what every event method later passes to
        	// ContextMarshaller.
        	this.BoundingRect = root.BoundingRect;
			// The root is made a child before the lookups run, so every node found below it sits
			// inside this view's subtree.
			this.AddChild(root);
    		// Throws ViewVerificationException on the first named node it can't find, so a scene
    		// missing any of them fails here and not at a later event.
    		InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; the base call keeps the node base class's own initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a trace line, then the base behaviour unchanged.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves nodes top down, and each search runs on a node found just before, so the null
        /// check must come before the next search or it would fail on a null parent. For example,
        /// if the scene has Modes and timerBGStates but no timerStates, _modes through
        /// _timerBGStates are set, the timerStates check throws, and the text nodes, both buttons
        /// and the Clicked hooks are never reached. The hooks are added last, after every lookup
        /// has succeeded.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _tooltipPlaceholder = _modes.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
                throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _holder = _modes.BfSearch<Pulse.Scene.Node>("holder");
            if (_holder == null)
                throw new ViewVerificationException("Can not find field _holder");
            _tooltip = _modes.BfSearch<Pulse.Scene.Node>("tooltip");
            if (_tooltip == null)
                throw new ViewVerificationException("Can not find field _tooltip");
            _timerBGStates = _modes.BfSearch<Pulse.Scene.Node>("timerBGStates");
            if (_timerBGStates == null)
                throw new ViewVerificationException("Can not find field _timerBGStates");
            _timerStates = _timerBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if (_timerTxt == null)
                throw new ViewVerificationException("Can not find field _timerTxt");
            _panelBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
            if (_panelBtn == null)
                throw new ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Pulse.Scene.Node>("panelStates");
            if (_panelStates == null)
                throw new ViewVerificationException("Can not find field _panelStates");
            _currencyAmount = _panelStates.BfSearch<Pulse.Scene.BitmapTextNode>("currencyAmount");
            if (_currencyAmount == null)
                throw new ViewVerificationException("Can not find field _currencyAmount");
            _arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
            if (_arrowBtn == null)
                throw new ViewVerificationException("Can not find field _arrowBtn");
            this._panelBtn.Clicked += OnpanelBtnClicked;
			this._arrowBtn.Clicked += OnarrowBtnClicked;
        }
		/// <summary>
		/// Raised only when at least one handler is attached; the button's own click event is
		/// forwarded through OnpanelBtnClicked.
		/// </summary>
		public event Action panelBtnClicked;
        /// <summary>
        /// Raised from OnarrowBtnClicked. Handlers take no arguments, so a subscriber to both
        /// button events needs a separate handler for each to tell the buttons apart.
        /// </summary>
        public event Action arrowBtnClicked;
		/// <summary>
		/// The Async variants queue the event onto the game's context and return at once, so the
		/// new state may not be applied when the call returns.
		/// </summary>
		public void Modes_hide()
        {
            // The log line is written on the caller's thread before the send is handed off, so its
            // place in the log marks when the method was called.
            Log.Info("Sending event Modes hide");
            // The lambda reads the _modes field when it runs, not when it is created, and it
            // builds a new ParamEvent each time it runs.
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true the call blocks until the game context has sent the event. Pass false
        /// only when already on that context; that path also skips the log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare Modes_hide_Sync() call takes this marshalled
            // branch.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Same lambda as the Async variant; only the ContextMarshaller call differs,
                // Marshal here instead of MarshalAsync.
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Calls the state machine straight on the current thread, with no handoff through
                // ContextMarshaller.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Every Modes_ pair differs only in the string given to ParamEvent. This code doesn't
        /// check the string, so it has to match an event name defined on the Modes state machine in
        /// the scene.
        /// </summary>
        public void Modes_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }

        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }

        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }

        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }

        /// <summary>
        /// This sends the single event string minimize_to_minimize_bonus as given; it doesn't send
        /// minimize and then minimize_bonus in sequence.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }

        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }

        /// <summary>
        /// maximize and maximize_bonus are separate strings, and the class keeps no record of which
        /// mode was last requested.
        /// </summary>
        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }

        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }

        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }

        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }

        /// <summary>
        /// The reverse of minimize_to_minimize_bonus, and again one event string, not two.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }

        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }

        /// <summary>
        /// default is an event string like the rest; nothing here sends it on its own at
        /// construction.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The tooltip events target the node found under Modes by "tooltip", not the
        /// TooltipPlaceholder node.
        /// </summary>
        public void tooltip_show_game_hurryTooltip()
        {
            // Log text names the target node first and then the event, the same shape as the
            // Modes_ methods, so lines can be filtered by node.
            Log.Info("Sending event tooltip show_game_hurryTooltip");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
        }

        public void tooltip_show_game_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_hurryTooltip");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"));
            }
        }

        /// <summary>
        /// Goes to the same _tooltip state machine as the hurry tooltip; the two show events differ
        /// only in their string.
        /// </summary>
        public void tooltip_show_game_keepSpinningTooltip()
        {
            Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
        }

        public void tooltip_show_game_keepSpinningTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"));
            }
        }

        /// <summary>
        /// The hide event carries no tooltip name. Which shown tooltip it affects is decided by the
        /// tooltip state machine, not by this method.
        /// </summary>
        public void tooltip_hide_Tooltip()
        {
            Log.Info("Sending event tooltip hide_Tooltip");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
        }

        public void tooltip_hide_Tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
            }
        }

        /// <summary>
        /// The timerBGStates events drive the background node, which is the parent of timerStates.
        /// Showing or hiding it doesn't change which timer state is selected.
        /// </summary>
        public void timerBGStates_timer_hide()
        {
            // Both the animated and the static hide go to _timerBGStates. This method sends only
            // timer_hide, leaving timer_static_hide as a separate event.
            Log.Info("Sending event timerBGStates timer_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        public void timerBGStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_hide");
                ContextMarshaller.Marshal(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }

        /// <summary>
        /// The static variants send their own strings, timer_static_hide here and timer_static
        /// below.
        /// </summary>
        public void timerBGStates_timer_static_hide()
        {
            Log.Info("Sending event timerBGStates timer_static_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
        }

        public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static_hide");
                ContextMarshaller.Marshal(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
            }
        }

        /// <summary>
        /// Shows the background through its own state machine; the timer text inside it is not
        /// touched here.
        /// </summary>
        public void timerBGStates_timer_show()
        {
            Log.Info("Sending event timerBGStates timer_show");
            ContextMarshaller.MarshalAsync(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }

        public void timerBGStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_show");
                ContextMarshaller.Marshal(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }

        public void timerBGStates_timer_static()
        {
            Log.Info("Sending event timerBGStates timer_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }

        public void timerBGStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");
                ContextMarshaller.Marshal(this.Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }

        /// <summary>
        /// timerStates is looked up under timerBGStates, so a rename of either node in the scene
        /// breaks the lookup at construction.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            // These events select the timer's look on _timerStates, separately from the background
            // show and hide events on its parent.
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        /// <summary>
        /// default_timer and last_day_timer are the two event strings this class sends to
        /// _timerStates.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// panelBtn and arrowBtn both define "dis" and "up", but each event goes only to the state
        /// machine of its own button.
        /// </summary>
        public void panelBtn_dis()
        {
            // Sending dis changes only the button's state machine. The Clicked hook stays
            // attached, so OnpanelBtnClicked still runs if the button raises Clicked in that
            // state.
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");
                ContextMarshaller.Marshal(this.Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The same event string as arrowBtn_up, but sent to the panel button's own state machine.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");
                ContextMarshaller.Marshal(this.Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// panelStates sits inside panelBtn, so its animation states are separate from the button's
        /// own "dis" and "up" states.
        /// </summary>
        public void panelStates_panel_anim()
        {
            // Targets _panelStates, found inside the panel button, so these events leave the
            // button's dis and up states as they are.
            Log.Info("Sending event panelStates panel_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim")));
        }

        public void panelStates_panel_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_anim");
                ContextMarshaller.Marshal(this.Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim"));
            }
        }

        /// <summary>
        /// panel_static and panel_default are sent as separate strings; neither method checks which
        /// panel state is current.
        /// </summary>
        public void panelStates_panel_static()
        {
            Log.Info("Sending event panelStates panel_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static")));
        }

        public void panelStates_panel_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_static");
                ContextMarshaller.Marshal(this.Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static"));
            }
        }

        public void panelStates_panel_default()
        {
            Log.Info("Sending event panelStates panel_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
        }

        public void panelStates_panel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_default");
                ContextMarshaller.Marshal(this.Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
            }
        }

        /// <summary>
        /// "up2" is an event name the arrow button's state machine accepts in addition to "up"; the
        /// two are sent separately.
        /// </summary>
        public void arrowBtn_up2()
        {
            // Sent to the arrow button's state machine like dis and up; nothing here sends up2 to
            // the panel button.
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// As with panelBtn_dis, the Clicked hook on the arrow button is left in place.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Uses the same up string as panelBtn_up, but on the arrow button's own state machine.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(this.Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

		/// <summary>
		/// Fired when each observed button is clicked
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			// The null check avoids an exception when the button is clicked before anyone has
			// subscribed.
			Log.Info("panelBtnClicked");
			if(panelBtnClicked != null)
			{
				// Handlers run on whatever thread raised the button's Clicked. Unlike the state
				// machine methods, no ContextMarshaller call is made here.
				panelBtnClicked();
			}
		}
		/// <summary>
		/// Same forwarding as for the panel button: raised only when a handler is attached.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			// The log line is written even when no handler is attached, so a click with no
			// subscriber still shows in the log.
			if(arrowBtnClicked != null)
			{
				// Handlers are called in the order they were attached, as for any multicast C#
				// delegate.
				arrowBtnClicked();
			}
		}
		/// <summary>
		/// Don't forget to call base.Dispose(disposing) anywhere you override Dispose
		/// </summary>
		/// <param name='disposing'></param>
		protected override void Dispose(Boolean disposing)
		{
			// The handlers are detached before base.Dispose so that no click reaches this view
			// after it is torn down. The null checks cover the case where the constructor threw
			// partway and the buttons were never found.
			Log.Trace("Dispose");
            // Removing the same method group takes off the delegate added in InitializeComponent;
            // in C#, removing a handler that was never added does nothing.
            if (_panelBtn != null)
                this._panelBtn.Clicked -= OnpanelBtnClicked;
            // The arrow button is checked on its own, since either button field can be null
            // independently of the other.
            if (_arrowBtn != null)
                this._arrowBtn.Clicked -= OnarrowBtnClicked;
            // Runs last, after both handlers are removed, and gets the disposing flag unchanged.
            base.Dispose(disposing);
		}
	}
}
