/*
 * Wraps a scene subtree built elsewhere and gives code typed access to its named parts. The
 * constructor adopts the given root as a child, takes the root's bounding rect, and then resolves
 * each part by breadth-first name search. Any missing part aborts construction with a
 * ViewVerificationException. Two buttons' Clicked events are forwarded to public events. A set of
 * paired methods sends fixed string events to the state machines of individual parts, either
 * through ContextMarshaller or directly. Dispose detaches the click handlers that the constructor
 * attached.
 */
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using System;


namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    /// <summary>
    /// Subclasses get the resolved parts as protected fields. The fields are assigned only inside
    /// InitializeComponent, and nothing in this class reassigns them afterwards.
    /// </summary>
    public class Valdaria_panelViewBase : Node
    {
        /// <summary>
        /// A single static logger is shared by every instance. Lifecycle steps log at Trace level,
        /// while state-machine events and clicks log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Valdaria_panelViewBase");

        /// <summary>
        /// Holds the node passed to the constructor, which is also this node's child once
        /// construction finishes. Every lookup starts from here or from a part already found under
        /// it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The anchor for most lookups. If it is absent, construction fails before any other field
        /// is assigned.
        /// </summary>
        protected Node _modes;
        protected Node _tooltipPlaceholder;
        protected ButtonNode _valdariaBtn;
        /// <summary>
        /// Searched under _modes. It is also the search root for _timerColors, so it has to be
        /// resolved first.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Searched under _timerStates rather than _modes, and it is the search root for
        /// _turboTimer. This makes it a three-level chain.
        /// </summary>
        protected Node _timerColors;
        /// <summary>
        /// Found only inside _timerColors, not directly under _modes.
        /// </summary>
        protected BitmapTextNode _turboTimer;
        protected ProgressBarNode _valdariaProgress;
        /// <summary>
        /// Searched under _modes and then used as the search root for _indicatorTxt.
        /// </summary>
        protected Node _indicator;
        /// <summary>
        /// Resolved inside _indicator, so a text node with the same name elsewhere under _modes is
        /// not picked unless _indicator contains it.
        /// </summary>
        protected BitmapTextNode _indicatorTxt;
        protected Node _winHolder;
        protected Node _panel;
        protected Node _tooltip;
        protected ButtonNode _arrowBtn;

        /// <summary>
        /// Each property returns the field as it stands. After a successful construction, none of
        /// them is null.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }

        /// <summary>
        /// Callers can use ValdariaBtn to reach the button node itself, but the click notification
        /// meant for outside code is the valdariaBtnClicked event below.
        /// </summary>
        public ButtonNode ValdariaBtn { get { return _valdariaBtn; } }

        public Node TimerStates { get { return _timerStates; } }

        public Node TimerColors { get { return _timerColors; } }

        public BitmapTextNode TurboTimer { get { return _turboTimer; } }

        public ProgressBarNode ValdariaProgress { get { return _valdariaProgress; } }

        public Node Indicator { get { return _indicator; } }

        public BitmapTextNode IndicatorTxt { get { return _indicatorTxt; } }

        public Node WinHolder { get { return _winHolder; } }

        public Node Panel { get { return _panel; } }

        public Node Tooltip { get { return _tooltip; } }

        public ButtonNode ArrowBtn { get { return _arrowBtn; } }

        /// <summary>
        /// Raised from OnvaldariaBtnClicked, which is hooked to the Valdaria button's Clicked event
        /// during construction.
        /// </summary>
        public event Action valdariaBtnClicked;

        /// <summary>
        /// Raised from OnarrowBtnClicked, which the constructor hooks to the arrow button's Clicked
        /// event.
        /// </summary>
        public event Action arrowBtnClicked;

        /// <summary>
        /// The base call takes Game and ContentManager from root, so a null root throws before any
        /// logging or lookup runs. The order matters: the bounding rect is set and root is attached
        /// before InitializeComponent. As a result, a failed lookup throws after root has already
        /// been added as a child.
        /// </summary>
        public Valdaria_panelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Makes this wrapper report the same area as the subtree it wraps.
            BoundingRect = root.BoundingRect;
            // Attaching root makes the wrapped subtree part of this node's children, so it is
            // initialized and torn down with this node by the base class.
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line and then defers entirely to the base initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it traces and then defers to the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves each field in turn with BfSearch, giving the expected name and node type. A
        /// null result throws ViewVerificationException naming the field, so the first missing part
        /// stops the method and later fields stay null. Nested lookups search from the parent field
        /// found just before them, for example _modes, then _timerStates, then _timerColors, then
        /// _turboTimer. Reordering them would search from a null field. The click handlers are
        /// attached only after every lookup has succeeded, so a failed construction leaves no
        /// subscriptions on the buttons.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
                throw new ViewVerificationException("Can not find field _tooltipPlaceholder");

            _valdariaBtn = _modes.BfSearch<ButtonNode>("valdariaBtn");
            if (_valdariaBtn == null)
                throw new ViewVerificationException("Can not find field _valdariaBtn");

            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");

            _timerColors = _timerStates.BfSearch<Node>("TimerColors");
            if (_timerColors == null)
                throw new ViewVerificationException("Can not find field _timerColors");

            _turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
            if (_turboTimer == null)
                throw new ViewVerificationException("Can not find field _turboTimer");

            _valdariaProgress = _modes.BfSearch<ProgressBarNode>("valdariaProgress");
            if (_valdariaProgress == null)
                throw new ViewVerificationException("Can not find field _valdariaProgress");

            _indicator = _modes.BfSearch<Node>("indicator");
            if (_indicator == null)
                throw new ViewVerificationException("Can not find field _indicator");

            _indicatorTxt = _indicator.BfSearch<BitmapTextNode>("indicatorTxt");
            if (_indicatorTxt == null)
                throw new ViewVerificationException("Can not find field _indicatorTxt");

            _winHolder = _modes.BfSearch<Node>("WinHolder");
            if (_winHolder == null)
                throw new ViewVerificationException("Can not find field _winHolder");

            _panel = _modes.BfSearch<Node>("panel");
            if (_panel == null)
                throw new ViewVerificationException("Can not find field _panel");

            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null)
                throw new ViewVerificationException("Can not find field _tooltip");

            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null)
                throw new ViewVerificationException("Can not find field _arrowBtn");

            _valdariaBtn.Clicked += OnvaldariaBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        /// <summary>
        /// Sends "hide" to the Modes state machine through ContextMarshaller.MarshalAsync with
        /// Game. The Info line is written before the marshal call, so it records the request rather
        /// than the moment the event is handled. The string is passed unchanged, and which
        /// transition it triggers is defined by the node's state machine, not here.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            // Only the send inside the lambda goes through the marshaller. The _modes reference is
            // captured, so the field is read when the lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal left at its default of true, the send goes through
        /// ContextMarshaller.Marshal, the non-Async counterpart used by the other methods. With
        /// false, it skips both the marshaller and the log line and runs the send on the calling
        /// thread. Every _Sync method in this class follows this same two-branch shape.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes hide");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
             }
            else 
             {
                 // The direct branch has no Info log, so sends made this way leave no trace in the
                 // log.
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
             }
        }

        /// <summary>
        /// Same pattern as Modes_hide, with the event string "minimize_bonus".
        /// </summary>
        public void Modes_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }

        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes minimize_bonus");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
             }
        }

        /// <summary>
        /// The Modes group has eight event strings in total: hide, minimize_bonus, minimize,
        /// minimize_to_minimize_bonus, maximize, maximize_bonus, minimize_bonus_to_minimize and
        /// default. All of them target the _modes state machine.
        /// </summary>
        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }

        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes minimize");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
             }
        }

        /// <summary>
        /// This name joins two state names, but this class passes it as one opaque event string.
        /// Whether the machine must be in a particular state first is decided by the state
        /// machine's definition.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }

        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes minimize_to_minimize_bonus");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
             }
        }

        /// <summary>
        /// Same pattern as Modes_hide, with the event string "maximize".
        /// </summary>
        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }

        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes maximize");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
             }
        }

        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }

        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes maximize_bonus");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
             }
        }

        /// <summary>
        /// The reverse-direction counterpart by name of Modes_minimize_to_minimize_bonus. It is
        /// sent exactly as the other Modes events are.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }

        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes minimize_bonus_to_minimize");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
             }
        }

        /// <summary>
        /// Sends "default" to _modes. This is the last of the Modes group.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event Modes default");
                 ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
             }
            else 
             {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
             }
        }

        /// <summary>
        /// The timerStates group sends four events to _timerStates: timer_blink, timer_hide,
        /// timer_empty and timer_show. _timerStates has its own state machine, separate from the
        /// one on its child TimerColors.
        /// </summary>
        public void timerStates_timer_blink()
        {
            Log.Info("Sending event timerStates timer_blink");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
        }

        public void timerStates_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event timerStates timer_blink");
                 ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
             }
            else 
             {
                 _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
             }
        }

        /// <summary>
        /// Same pattern as timerStates_timer_blink, with the event string "timer_hide".
        /// </summary>
        public void timerStates_timer_hide()
        {
            Log.Info("Sending event timerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        public void timerStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event timerStates timer_hide");
                 ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
             }
            else 
             {
                 _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
             }
        }

        public void timerStates_timer_empty()
        {
            Log.Info("Sending event timerStates timer_empty");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
        }

        public void timerStates_timer_empty_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event timerStates timer_empty");
                 ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
             }
            else 
             {
                 _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_empty"));
             }
        }

        /// <summary>
        /// Same pattern as timerStates_timer_blink, with the event string "timer_show".
        /// </summary>
        public void timerStates_timer_show()
        {
            Log.Info("Sending event timerStates timer_show");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }

        public void timerStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event timerStates timer_show");
                 ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
             }
            else 
             {
                 _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
             }
        }

        /// <summary>
        /// The TimerColors group sends green, red, yellow and white to _timerColors. This is a
        /// different node from _timerStates, so a colour event and a timer event go to two
        /// independent machines, and sending one has no effect on the other here.
        /// </summary>
        public void TimerColors_green()
        {
            Log.Info("Sending event TimerColors green");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }

        public void TimerColors_green_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event TimerColors green");
                 ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
             }
            else 
             {
                 _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
             }
        }

        /// <summary>
        /// Same pattern as TimerColors_green, with the event string "red".
        /// </summary>
        public void TimerColors_red()
        {
            Log.Info("Sending event TimerColors red");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }

        public void TimerColors_red_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event TimerColors red");
                 ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
             }
            else 
             {
                 _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
             }
        }

        public void TimerColors_yellow()
        {
            Log.Info("Sending event TimerColors yellow");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
        }

        public void TimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event TimerColors yellow");
                 ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
             }
            else 
             {
                 _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
             }
        }

        /// <summary>
        /// Same pattern as TimerColors_green, with the event string "white". This is the last of
        /// the four colour events.
        /// </summary>
        public void TimerColors_white()
        {
            Log.Info("Sending event TimerColors white");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
        }

        public void TimerColors_white_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event TimerColors white");
                 ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
             }
            else 
             {
                 _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
             }
        }

        /// <summary>
        /// The indicator group sends static_indicator, use_indicator, show_indicator, buy_indicator
        /// and hide_indicator to _indicator. The text inside it is reached through IndicatorTxt and
        /// is not changed by these methods.
        /// </summary>
        public void indicator_static_indicator()
        {
            Log.Info("Sending event indicator static_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator")));
        }

        public void indicator_static_indicator_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event indicator static_indicator");
                 ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator")));
             }
            else 
             {
                 _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator"));
             }
        }

        public void indicator_use_indicator()
        {
            Log.Info("Sending event indicator use_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator")));
        }

        public void indicator_use_indicator_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event indicator use_indicator");
                 ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator")));
             }
            else 
             {
                 _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator"));
             }
        }

        /// <summary>
        /// Same pattern as indicator_static_indicator, with the event string "show_indicator".
        /// </summary>
        public void indicator_show_indicator()
        {
            Log.Info("Sending event indicator show_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
        }

        public void indicator_show_indicator_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event indicator show_indicator");
                 ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
             }
            else 
             {
                 _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
             }
        }

        public void indicator_buy_indicator()
        {
            Log.Info("Sending event indicator buy_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator")));
        }

        public void indicator_buy_indicator_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event indicator buy_indicator");
                 ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator")));
             }
            else 
             {
                 _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator"));
             }
        }

        /// <summary>
        /// Same pattern as indicator_static_indicator, with the event string "hide_indicator". This
        /// is the last of the indicator group.
        /// </summary>
        public void indicator_hide_indicator()
        {
            Log.Info("Sending event indicator hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
        }

        public void indicator_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event indicator hide_indicator");
                 ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
             }
            else 
             {
                 _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
             }
        }

        /// <summary>
        /// The panel group has two events, dis and regular, both sent to _panel. The same string
        /// "dis" is also sent by arrowBtn_dis, but to a different node's machine, so the two calls
        /// are independent.
        /// </summary>
        public void panel_dis()
        {
            Log.Info("Sending event panel dis");
            ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void panel_dis_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event panel dis");
                 ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
             }
            else 
             {
                 _panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
             }
        }

        /// <summary>
        /// Same pattern as panel_dis, with the event string "regular".
        /// </summary>
        public void panel_regular()
        {
            Log.Info("Sending event panel regular");
            ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void panel_regular_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event panel regular");
                 ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("regular")));
             }
            else 
             {
                 _panel.StateMachine.SendEvent(new ParamEvent<string>("regular"));
             }
        }

        /// <summary>
        /// The tooltip group sends six events to _tooltip: five show_game_* strings and
        /// hide_albumTooltip. Each call sends exactly one string, and this class does not track
        /// which tooltip is currently shown.
        /// </summary>
        public void tooltip_show_game_spinTooltip()
        {
            Log.Info("Sending event tooltip show_game_spinTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
        }

        public void tooltip_show_game_spinTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip show_game_spinTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
             }
        }

        public void tooltip_show_game_raiseTooltip()
        {
            Log.Info("Sending event tooltip show_game_raiseTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseTooltip")));
        }

        public void tooltip_show_game_raiseTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip show_game_raiseTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseTooltip"));
             }
        }

        /// <summary>
        /// Same pattern as tooltip_show_game_spinTooltip, with the event string
        /// "show_game_endTooltip".
        /// </summary>
        public void tooltip_show_game_endTooltip()
        {
            Log.Info("Sending event tooltip show_game_endTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_endTooltip")));
        }

        public void tooltip_show_game_endTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip show_game_endTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_endTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_endTooltip"));
             }
        }

        public void tooltip_show_game_betTooltip()
        {
            Log.Info("Sending event tooltip show_game_betTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betTooltip")));
        }

        public void tooltip_show_game_betTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip show_game_betTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betTooltip"));
             }
        }

        /// <summary>
        /// Same pattern as tooltip_show_game_spinTooltip, with the event string
        /// "show_game_drawAwaitTooltip".
        /// </summary>
        public void tooltip_show_game_drawAwaitTooltip()
        {
            Log.Info("Sending event tooltip show_game_drawAwaitTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_drawAwaitTooltip")));
        }

        public void tooltip_show_game_drawAwaitTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip show_game_drawAwaitTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_drawAwaitTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_drawAwaitTooltip"));
             }
        }

        public void tooltip_show_game_goodLuckTooltip()
        {
            Log.Info("Sending event tooltip show_game_goodLuckTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
        }

        public void tooltip_show_game_goodLuckTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip show_game_goodLuckTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
             }
        }

        /// <summary>
        /// This is the only tooltip event that is not a show_game_* string. It is sent to the same
        /// _tooltip machine.
        /// </summary>
        public void tooltip_hide_albumTooltip()
        {
            Log.Info("Sending event tooltip hide_albumTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip")));
        }

        public void tooltip_hide_albumTooltip_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event tooltip hide_albumTooltip");
                 ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip")));
             }
            else 
             {
                 _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip"));
             }
        }

        /// <summary>
        /// The arrowBtn group sends up2, dis and up to the arrow button's own state machine. This
        /// is separate from its Clicked wiring, which stays attached whatever state these events
        /// put the button in.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event arrowBtn up2");
                 ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
             }
            else 
             {
                 _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
             }
        }

        /// <summary>
        /// Same pattern as arrowBtn_up2, with the event string "dis". It targets _arrowBtn, not
        /// _panel.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event arrowBtn dis");
                 ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
             }
            else 
             {
                 _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
             }
        }

        /// <summary>
        /// Same pattern as arrowBtn_up2, with the event string "up". This is the last event-sending
        /// method.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
             {
                 Log.Info("Sending event arrowBtn up");
                 ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
             }
            else 
             {
                 _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
             }
        }

        /// <summary>
        /// Raises valdariaBtnClicked only when there is at least one subscriber, so a click with no
        /// listeners does nothing beyond the log line. It is virtual, so a subclass that overrides
        /// it must call base to keep the public event firing.
        /// </summary>
        protected virtual void OnvaldariaBtnClicked()
        {
            Log.Info("valdariaBtnClicked");
            if (valdariaBtnClicked != null)
             {
                 // Invoking the multicast delegate calls every subscriber in subscription order.
                 // If a subscriber throws, the remaining ones are skipped and the exception
                 // propagates to whatever raised Clicked.
                 valdariaBtnClicked();
             }
        }

        /// <summary>
        /// Same contract as OnvaldariaBtnClicked, but for the arrow button and arrowBtnClicked.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            if (arrowBtnClicked != null)
             {
                 // Same invocation rule as for valdariaBtnClicked: all subscribers run in order,
                 // and an exception stops the rest.
                 arrowBtnClicked();
             }
        }

        /// <summary>
        /// Both click handlers are removed whatever the disposing flag is, so the buttons no longer
        /// hold a reference to this instance's handlers. The null checks allow Dispose to run when
        /// a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_valdariaBtn != null)
                _valdariaBtn.Clicked -= OnvaldariaBtnClicked;
            if (_arrowBtn != null)
                _arrowBtn.Clicked -= OnarrowBtnClicked;

            // The base teardown runs only after both handlers are detached.
            base.Dispose(disposing);
        }

    }
}
