/*
 * Wraps a loaded scene subtree as a view. The constructor adopts the given root node as a child,
 * resolves a fixed set of named descendants into typed fields, and fails at once if any of them is
 * missing. Callers then drive the view by sending string-named events to the state machines of
 * those descendants. Each event can go through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or straight to the node on the calling thread. Clicks on the two
 * button descendants are relayed to the public infoBtnClicked and arrowBtnClicked events, and
 * Dispose detaches those relays.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

/* !!!
* Automatically generated file. Manually edits will be lost in next build.
* !!! */

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
	/// <summary>
	/// A Node that hosts the wrapped scene tree and hands out its named parts through read-only
	/// properties. The click hooks are virtual, so a subclass can add behavior on top of the public
	/// events.
	/// </summary>
	public class CloverChaseViewBase : Node
	{
        /// <summary>
        /// _root is the node passed to the constructor. Every other field is found by searching
        /// below it, either directly or through an ancestor that was resolved earlier.
        /// </summary>
        protected Node _root;
		protected Node _modes;
		/// <summary>
		/// _pot is searched inside _modes, and most of the later lookups are scoped to _pot, so a
		/// node with the same name elsewhere in the tree is not picked up.
		/// </summary>
		protected Node _pot;
		protected Node _sound;
		protected Node _winCoins;
		/// <summary>
		/// _sound, _winCoins and _coinHolder all come from lookups under _pot. Nothing in this
		/// class sends events to _coinHolder; it is only handed out through CoinHolder.
		/// </summary>
		protected Node _coinHolder;
		protected ButtonNode _infoBtn;
		/// <summary>
		/// _timerStates is the parent for the two round text lookups and the two timer text
		/// lookups, so all four must sit in its subtree.
		/// </summary>
		protected Node _timerStates;
		protected BitmapTextNode _roundGreenTxt;
		protected BitmapTextNode _roundRedTxt;
		protected BitmapTextNode _timer_green;
		protected BitmapTextNode _timer_red;
		protected Node _ribbon;
		/// <summary>
		/// _rainbow is the only ProgressBarNode here. Like the four text nodes, it receives no
		/// state-machine events from this class and is only exposed through its property.
		/// </summary>
		protected ProgressBarNode _rainbow;
		protected Node _tooltip;
		protected Node _tooltipRound;
		/// <summary>
		/// _arrowBtn is looked up under _modes rather than under _pot, so it may sit outside the
		/// pot subtree.
		/// </summary>
		protected ButtonNode _arrowBtn;
		/// <summary>
		/// Raised from OninfoBtnClicked after each Clicked of _infoBtn. The null-conditional invoke
		/// means nothing happens when no handler is attached.
		/// </summary>
		public event Action infoBtnClicked;
		public event Action arrowBtnClicked;
        /// <summary>
        /// The properties only return the fields. After the constructor succeeds none of them are
        /// null, because InitializeComponent throws before returning if any lookup fails.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node Pot { get { return _pot; } }
		public Node Sound { get { return _sound; } }
		public Node WinCoins { get { return _winCoins; } }
		public Node CoinHolder { get { return _coinHolder; } }
		public ButtonNode InfoBtn { get { return _infoBtn; } }
		public Node TimerStates { get { return _timerStates; } }
		public BitmapTextNode RoundGreenTxt { get { return _roundGreenTxt; } }
		public BitmapTextNode RoundRedTxt { get { return _roundRedTxt; } }
		public BitmapTextNode Timer_green { get { return _timer_green; } }
		public BitmapTextNode Timer_red { get { return _timer_red; } }
		public Node Ribbon { get { return _ribbon; } }
		public ProgressBarNode Rainbow { get { return _rainbow; } }
		public Node Tooltip { get { return _tooltip; } }
		public Node TooltipRound { get { return _tooltipRound; } }
		public ButtonNode ArrowBtn { get { return _arrowBtn; } }

		/// <summary>
		/// root must not be null: root.Game is read in the base call, so a null root throws
		/// NullReferenceException before the body runs. The view takes root's bounding rectangle,
		/// makes root its child, and only then resolves the named parts.
		/// </summary>
		public CloverChaseViewBase(Node root) : base (root.Game, root.ContentManager)
		{
			// Log is a static field, so its initializer has already run before this constructor,
			// even though the field is declared at the end of the class.
			Log.Trace("Constructor");
			// The bounds are copied from root once, at construction time.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// If a part is missing, ViewVerificationException propagates out of the constructor,
			// so the caller never gets a reference to the view. By then root has already been
			// added as a child.
			InitializeComponent(root);
		}
        /// <summary>
        /// OnInitialize and OnDeinitialize only add a trace line and then defer to the base Node
        /// behavior.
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
		/// Order matters here, because each lookup searches below a node found by an earlier line.
		/// _modes comes first, then _pot, then the children of _pot, with _timerStates and _tooltip
		/// resolved before their own children. Each result is checked at once, and the exception
		/// message names the field, not the scene name that was searched. The Clicked handlers are
		/// attached last, so they are attached only when every part was found.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			this._pot = _modes.BfSearch<Node>("pot");
			if (_pot == null) throw new ViewVerificationException("Can not find field _pot");
			this._sound = _pot.BfSearch<Node>("sound");
			if (_sound == null) throw new ViewVerificationException("Can not find field _sound");
			this._winCoins = _pot.BfSearch<Node>("winCoins");
			if (_winCoins == null) throw new ViewVerificationException("Can not find field _winCoins");
			this._coinHolder = _pot.BfSearch<Node>("coinHolder");
			if (_coinHolder == null) throw new ViewVerificationException("Can not find field _coinHolder");
			this._infoBtn = _pot.BfSearch<ButtonNode>("infoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			this._timerStates = _pot.BfSearch<Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			this._roundGreenTxt = _timerStates.BfSearch<BitmapTextNode>("roundGreenTxt");
			if (_roundGreenTxt == null) throw new ViewVerificationException("Can not find field _roundGreenTxt");
			this._roundRedTxt = _timerStates.BfSearch<BitmapTextNode>("roundRedTxt");
			if (_roundRedTxt == null) throw new ViewVerificationException("Can not find field _roundRedTxt");
			this._timer_green = _timerStates.BfSearch<BitmapTextNode>("timer_green");
			if (_timer_green == null) throw new ViewVerificationException("Can not find field _timer_green");
			this._timer_red = _timerStates.BfSearch<BitmapTextNode>("timer_red");
			if (_timer_red == null) throw new ViewVerificationException("Can not find field _timer_red");
			this._ribbon = _pot.BfSearch<Node>("ribbon");
			if (_ribbon == null) throw new ViewVerificationException("Can not find field _ribbon");
			this._rainbow = _pot.BfSearch<ProgressBarNode>("rainbow");
			if (_rainbow == null) throw new ViewVerificationException("Can not find field _rainbow");
			this._tooltip = _pot.BfSearch<Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			this._tooltipRound = _tooltip.BfSearch<Node>("tooltipRound");
			if (_tooltipRound == null) throw new ViewVerificationException("Can not find field _tooltipRound");
			this._arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
			_infoBtn.Clicked += OninfoBtnClicked; 
			_arrowBtn.Clicked += OnarrowBtnClicked; 
		}

		/// <summary>
		/// Each plain method named node_event passes the event string to
		/// ContextMarshaller.MarshalAsync, wrapped in a ParamEvent&lt;string&gt; for that node's
		/// state machine. For example, Modes_hide sends "hide" to _modes.StateMachine. The lambda
		/// reads the field when the marshalled delegate runs, not when it is created.
		/// </summary>
		public void Modes_hide()
		{
            // The log line is written before the delegate is handed to the marshaller, so the
            // logged time is the time of the call, not necessarily when SendEvent runs.
            Log.Info($"Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// The _Sync variants take a marshal flag that defaults to true. With true, they log and go
        /// through ContextMarshaller.Marshal instead of MarshalAsync. With false, they call
        /// SendEvent directly on the calling thread and write no log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } 
            else
            {
                // This branch skips both the marshaller and the log, so a hide sent this way
                // leaves no trace in the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
		/// <summary>
		/// Event names are passed through unchanged, so to SendEvent, minimize_bonus is a different
		/// event from minimize, and maximize_bonus is a different event from maximize.
		/// </summary>
		public void Modes_minimize_bonus()
		{
            Log.Info($"Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }
        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            } 
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }
		public void Modes_minimize()
		{
            Log.Info($"Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }
        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes minimize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            } 
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
		/// <summary>
		/// Modes has six event methods in total: hide, minimize, minimize_bonus, maximize,
		/// maximize_bonus and default. Each sends exactly one fixed string.
		/// </summary>
		public void Modes_maximize()
		{
            Log.Info($"Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }
        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes maximize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            } 
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
		public void Modes_maximize_bonus()
		{
            Log.Info($"Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }
        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes maximize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            } 
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }
		/// <summary>
		/// Modes_default and winCoins_default send the same "default" string, but each goes to its
		/// own node's state machine.
		/// </summary>
		public void Modes_default()
		{
            Log.Info($"Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } 
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
		/// <summary>
		/// pot_dis and arrowBtn_dis both send "dis", each to a different node's state machine.
		/// </summary>
		public void pot_dis()
		{
            Log.Info($"Sending event pot dis");
            ContextMarshaller.MarshalAsync(Game, () => _pot.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void pot_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pot dis");
                ContextMarshaller.Marshal(Game, () => _pot.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } 
            else
            {
                _pot.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
		/// <summary>
		/// pot_idle targets _pot itself, not its children. Children such as _sound receive events
		/// only through their own methods.
		/// </summary>
		public void pot_idle()
		{
            Log.Info($"Sending event pot idle");
            ContextMarshaller.MarshalAsync(Game, () => _pot.StateMachine.SendEvent(new ParamEvent<string>("idle")));
        }
        public void pot_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event pot idle");
                ContextMarshaller.Marshal(Game, () => _pot.StateMachine.SendEvent(new ParamEvent<string>("idle")));
            } 
            else
            {
                _pot.StateMachine.SendEvent(new ParamEvent<string>("idle"));
            }
        }
		/// <summary>
		/// sound_play and sound_stop target _sound, a child of _pot. What the node does with "play"
		/// or "stop" is decided by its state machine, not by this class.
		/// </summary>
		public void sound_play()
		{
            Log.Info($"Sending event sound play");
            ContextMarshaller.MarshalAsync(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }
        public void sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event sound play");
                ContextMarshaller.Marshal(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("play")));
            } 
            else
            {
                _sound.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }
		public void sound_stop()
		{
            Log.Info($"Sending event sound stop");
            ContextMarshaller.MarshalAsync(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }
        public void sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event sound stop");
                ContextMarshaller.Marshal(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            } 
            else
            {
                _sound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }
		/// <summary>
		/// winCoins_win and winCoins_default send the two event names this class defines for
		/// _winCoins.
		/// </summary>
		public void winCoins_win()
		{
            Log.Info($"Sending event winCoins win");
            ContextMarshaller.MarshalAsync(Game, () => _winCoins.StateMachine.SendEvent(new ParamEvent<string>("win")));
        }
        public void winCoins_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event winCoins win");
                ContextMarshaller.Marshal(Game, () => _winCoins.StateMachine.SendEvent(new ParamEvent<string>("win")));
            } 
            else
            {
                _winCoins.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }
		public void winCoins_default()
		{
            Log.Info($"Sending event winCoins default");
            ContextMarshaller.MarshalAsync(Game, () => _winCoins.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        public void winCoins_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event winCoins default");
                ContextMarshaller.Marshal(Game, () => _winCoins.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } 
            else
            {
                _winCoins.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
		/// <summary>
		/// timerStates_red and ribbon_red are separate calls, and neither forwards to the other
		/// node. A caller that wants both nodes to get "red" sends both events, and the same holds
		/// for "green".
		/// </summary>
		public void timerStates_red()
		{
            Log.Info($"Sending event timerStates red");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }
        public void timerStates_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates red");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
            } 
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }
		public void timerStates_green()
		{
            Log.Info($"Sending event timerStates green");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }
        public void timerStates_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates green");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")));
            } 
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }
		/// <summary>
		/// The ribbon methods reuse the "red" and "green" strings of the timer methods, but they
		/// are delivered to _ribbon.StateMachine.
		/// </summary>
		public void ribbon_red()
		{
            Log.Info($"Sending event ribbon red");
            ContextMarshaller.MarshalAsync(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }
        public void ribbon_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ribbon red");
                ContextMarshaller.Marshal(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red")));
            } 
            else
            {
                _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }
		public void ribbon_green()
		{
            Log.Info($"Sending event ribbon green");
            ContextMarshaller.MarshalAsync(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }
        public void ribbon_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ribbon green");
                ContextMarshaller.Marshal(Game, () => _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green")));
            } 
            else
            {
                _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }
		/// <summary>
		/// _tooltip has seven event methods here: hide, show, empty, and the indexed
		/// tooltip_0_show, tooltip_1_show, tooltip_0_hide and tooltip_1_hide. Each method sends
		/// exactly one of these names.
		/// </summary>
		public void tooltip_hide()
		{
            Log.Info($"Sending event tooltip hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip hide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
		/// <summary>
		/// The index is part of the event string itself. tooltip_tooltip_1_show sends
		/// "tooltip_1_show" to _tooltip, not to a separate child node.
		/// </summary>
		public void tooltip_tooltip_1_show()
		{
            Log.Info($"Sending event tooltip tooltip_1_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1_show")));
        }
        public void tooltip_tooltip_1_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip tooltip_1_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1_show")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1_show"));
            }
        }
		public void tooltip_tooltip_0_show()
		{
            Log.Info($"Sending event tooltip tooltip_0_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0_show")));
        }
        public void tooltip_tooltip_0_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip tooltip_0_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0_show")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0_show"));
            }
        }
		public void tooltip_show()
		{
            Log.Info($"Sending event tooltip show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
		public void tooltip_tooltip_1_hide()
		{
            Log.Info($"Sending event tooltip tooltip_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1_hide")));
        }
        public void tooltip_tooltip_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip tooltip_1_hide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1_hide")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1_hide"));
            }
        }
		public void tooltip_tooltip_0_hide()
		{
            Log.Info($"Sending event tooltip tooltip_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0_hide")));
        }
        public void tooltip_tooltip_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip tooltip_0_hide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0_hide")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0_hide"));
            }
        }
		/// <summary>
		/// tooltip_empty sends the literal event name "empty", not an empty string.
		/// </summary>
		public void tooltip_empty()
		{
            Log.Info($"Sending event tooltip empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        public void tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltip empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } 
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
		/// <summary>
		/// The tooltipRound methods target _tooltipRound, the child found under _tooltip, with
		/// round_0, round_1 or round_2. No method takes the round number as a parameter, so
		/// choosing a round means calling the matching method.
		/// </summary>
		public void tooltipRound_round_2()
		{
            Log.Info($"Sending event tooltipRound round_2");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
        }
        public void tooltipRound_round_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltipRound round_2");
                ContextMarshaller.Marshal(Game, () => _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
            } 
            else
            {
                _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_2"));
            }
        }
		public void tooltipRound_round_1()
		{
            Log.Info($"Sending event tooltipRound round_1");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
        }
        public void tooltipRound_round_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltipRound round_1");
                ContextMarshaller.Marshal(Game, () => _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
            } 
            else
            {
                _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
            }
        }
		public void tooltipRound_round_0()
		{
            Log.Info($"Sending event tooltipRound round_0");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_0")));
        }
        public void tooltipRound_round_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event tooltipRound round_0");
                ContextMarshaller.Marshal(Game, () => _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_0")));
            } 
            else
            {
                _tooltipRound.StateMachine.SendEvent(new ParamEvent<string>("round_0"));
            }
        }
		/// <summary>
		/// The arrowBtn methods send events to the button's own state machine. up2 and up are
		/// separate event names, and these methods do not touch the Clicked subscription.
		/// </summary>
		public void arrowBtn_up2()
		{
            Log.Info($"Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }
        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            } 
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
		public void arrowBtn_dis()
		{
            Log.Info($"Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } 
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
		public void arrowBtn_up()
		{
            Log.Info($"Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } 
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
		/// <summary>
		/// This hook is virtual so a subclass can react to the click. An override that skips the
		/// base call stops infoBtnClicked from being raised.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			// The null-conditional invoke turns a click with no subscribers into a no-op instead
			// of a NullReferenceException.
			infoBtnClicked?.Invoke();
		}
		/// <summary>
		/// Same relay for the arrow button: a click is logged, then arrowBtnClicked is raised if
		/// anyone has subscribed.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			arrowBtnClicked?.Invoke();
		}
        /// <summary>
        /// Detaches the two Clicked handlers before base disposal, so later clicks on the buttons
        /// no longer reach this view. The null checks let Dispose run even if a button field was
        /// never assigned. Handlers subscribed to infoBtnClicked and arrowBtnClicked are not
        /// cleared here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
			if (_infoBtn != null)
				_infoBtn.Clicked -= OninfoBtnClicked;
			if (_arrowBtn != null)
				_arrowBtn.Clicked -= OnarrowBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// A single logger named after the class and shared by all instances. Because it is a
        /// static field, it is initialized before any instance constructor runs.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(CloverChaseViewBase));
	}
}
