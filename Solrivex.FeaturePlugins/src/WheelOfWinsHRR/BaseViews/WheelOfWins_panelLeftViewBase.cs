/*
 * Wraps a loaded scene node tree as the left panel view of a wheel-of-wins feature. The
 * constructor adopts the given root as a child and looks up thirteen named descendants in a fixed
 * chain, throwing ViewVerificationException when any one is missing. Most of the class is a pair
 * of methods per state-machine event, and each pair sends one fixed string event to one of those
 * nodes. The plain form goes through ContextMarshaller.MarshalAsync with Game; the _Sync form goes
 * through ContextMarshaller.Marshal, or straight to the node when marshal is false. Clicks on two
 * buttons are forwarded as C# events, and Dispose detaches those forwarders, so callers use node
 * and event members only after construction has returned.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    /// <summary>
    /// Derives from Node, so the view is itself part of the scene graph and becomes the parent of
    /// the wrapped root. Subclasses can override the two protected click hooks or use the protected
    /// node fields directly.
    /// </summary>
    public class WheelOfWins_panelLeftViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance. Trace records lifecycle calls, and Info
        /// records each event sent through a logging path and each forwarded click.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelLeftViewBase");
        /// <summary>
        /// The root passed to the constructor, also exposed as SceneRoot. Every other node field is
        /// found somewhere beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Head of the lookup chain. Modes is searched under this node rather than under the root,
        /// so in the scene it must be a descendant of contestController.
        /// </summary>
        protected Node _contestController;
        /// <summary>
        /// Searched under contestController. Both panelModes and arrowBtn are then searched beneath
        /// it.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Parent node for the tooltip, WinHolder, timerStates and BoostBtn lookups, and the target
        /// of the panelModes_* events.
        /// </summary>
        protected Node _panelModes;
        /// <summary>
        /// Target of every tooltip_* event method in this class.
        /// </summary>
        protected Node _tooltip;
        /// <summary>
        /// Only looked up, checked and exposed. No event method here sends anything to it.
        /// </summary>
        protected Node _winHolder;
        /// <summary>
        /// Receives timer_blink and timer_regular, and is the node under which TimerColors is
        /// searched.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Receives the colour events green, red, yellow and white, and is the parent searched for
        /// TurboTimer.
        /// </summary>
        protected Node _timerColors;
        /// <summary>
        /// Looked up under TimerColors with the BitmapTextNode type argument. No code in this class
        /// writes to it, so its text is left to users of the TurboTimer property.
        /// </summary>
        protected BitmapTextNode _turboTimer;
        /// <summary>
        /// Its Clicked event is forwarded as BoostBtnClicked. It is also the parent of spinStates
        /// and wheel, and the target of the up, upComplete, play_sound and stop_sound events.
        /// </summary>
        protected ButtonNode _boostBtn;
        /// <summary>
        /// Found under BoostBtn, not under panelModes. counterValue is searched beneath it.
        /// </summary>
        protected Node _spinStates;
        /// <summary>
        /// Text node under spinStates, exposed through CounterValue. Nothing in this class sets its
        /// text.
        /// </summary>
        protected BitmapTextNode _counterValue;
        /// <summary>
        /// Found under BoostBtn rather than panelModes. Receives wheel_rotate and wheel_default.
        /// </summary>
        protected Node _wheel;
        /// <summary>
        /// Found under Modes, not under panelModes, so it is outside the panelModes subtree. Its
        /// Clicked event is forwarded as arrowBtnClicked.
        /// </summary>
        protected ButtonNode _arrowBtn;

        /// <summary>
        /// The fields are assigned only in InitializeComponent. After a constructor that returned
        /// normally, each of these read-only properties gives a node that was checked to be
        /// non-null.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node ContestController { get { return _contestController; } }
        public Node Modes { get { return _modes; } }
        public Node PanelModes { get { return _panelModes; } }
        public Node Tooltip { get { return _tooltip; } }
        public Node WinHolder { get { return _winHolder; } }
        public Node TimerStates { get { return _timerStates; } }
        public Node TimerColors { get { return _timerColors; } }
        public BitmapTextNode TurboTimer { get { return _turboTimer; } }
        /// <summary>
        /// Exposes the button itself, so callers can reach its members directly. To react to clicks
        /// through this view, use the BoostBtnClicked event.
        /// </summary>
        public ButtonNode BoostBtn { get { return _boostBtn; } }
        public Node SpinStates { get { return _spinStates; } }
        public BitmapTextNode CounterValue { get { return _counterValue; } }
        public Node Wheel { get { return _wheel; } }
        /// <summary>
        /// Same as BoostBtn, for the arrow button. Its clicks are forwarded through
        /// arrowBtnClicked.
        /// </summary>
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }

        /// <summary>
        /// root must not be null. Its Game and ContentManager feed the base constructor before any
        /// other line runs, so a null root fails there with a NullReferenceException, not a
        /// ViewVerificationException.
        /// </summary>
        public WheelOfWins_panelLeftViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace( "Constructor");
            // Copies the root's bounds, so the wrapper reports the same area as the content it
            // wraps.
            BoundingRect = root.BoundingRect;
            // The root is attached before any lookup runs. If a lookup then throws, the root is
            // already a child of this node.
            AddChild(root);
            // Runs last in the constructor. It may throw ViewVerificationException, in which case
            // construction does not complete and the caller never receives the view.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. Base behaviour is kept by calling base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace( "OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize. It does not touch the click subscriptions; Dispose removes
        /// those.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace( "OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup starts from the node found one step earlier, so the order matters. For
        /// example, TimerColors is searched under _timerStates, so a missing timerStates throws
        /// before TimerColors is tried. Every null result throws with the field name in the
        /// message. The two Clicked subscriptions at the end are reached only when all thirteen
        /// lookups succeed, so a failed construction leaves no handlers attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _contestController = root.BfSearch<Node>("contestController");
            if (_contestController == null) throw new ViewVerificationException("Can not find field _contestController");
            _modes = _contestController.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _panelModes = _modes.BfSearch<Node>("panelModes");
            if (_panelModes == null) throw new ViewVerificationException("Can not find field _panelModes");
            _tooltip = _panelModes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _winHolder = _panelModes.BfSearch<Node>("WinHolder");
            if (_winHolder == null) throw new ViewVerificationException("Can not find field _winHolder");
            _timerStates = _panelModes.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerColors = _timerStates.BfSearch<Node>("TimerColors");
            if (_timerColors == null) throw new ViewVerificationException("Can not find field _timerColors");
            _turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
            if (_turboTimer == null) throw new ViewVerificationException("Can not find field _turboTimer");
            _boostBtn = _panelModes.BfSearch<ButtonNode>("BoostBtn");
            if (_boostBtn == null) throw new ViewVerificationException("Can not find field _boostBtn");
            _spinStates = _boostBtn.BfSearch<Node>("spinStates");
            if (_spinStates == null) throw new ViewVerificationException("Can not find field _spinStates");
            _counterValue = _spinStates.BfSearch<BitmapTextNode>("counterValue");
            if (_counterValue == null) throw new ViewVerificationException("Can not find field _counterValue");
            _wheel = _boostBtn.BfSearch<Node>("wheel");
            if (_wheel == null) throw new ViewVerificationException("Can not find field _wheel");
            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
            
            _boostBtn.Clicked += OnBoostBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        /// <summary>
        /// The plain form always logs, then hands the send to ContextMarshaller.MarshalAsync
        /// together with Game. Every event in this class follows the same plain-plus-_Sync pattern,
        /// with only the target node and the event string changing.
        /// </summary>
        public void contestController_show_indicator_contests()
        {
            // The log line is written before the send is handed over, so it appears whatever the
            // state machine then does with the event.
            Log.Info("Sending event contestController show_indicator_contests");
            // The lambda reads _contestController when it executes, not when it is created. The
            // field is set only during construction, so both moments give the same node.
            ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
        }

        /// <summary>
        /// marshal defaults to true. For example, contestController_show_indicator_contests_Sync()
        /// logs and calls Marshal, while contestController_show_indicator_contests_Sync(false)
        /// calls SendEvent directly on the calling thread and writes no log line. Pass false only
        /// where a direct call to the state machine from the current thread is valid.
        /// </summary>
        public void contestController_show_indicator_contests_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs, so sends made with marshal false leave no trace in
            // the log.
            if (marshal)
            {
                Log.Info("Sending event contestController show_indicator_contests");
                ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
            }
            else
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests"));
        }

        /// <summary>
        /// Sends hide_indicator_contests to the same state machine that the show method targets.
        /// The class keeps no record of which event was sent last, so callers decide the sequence.
        /// </summary>
        public void contestController_hide_indicator_contests()
        {
            Log.Info("Sending event contestController hide_indicator_contests");
            ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
        }

        public void contestController_hide_indicator_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contestController hide_indicator_contests");
                ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
            }
            else
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests"));
        }

        /// <summary>
        /// The event string must match the state machine's event name exactly, spelling included.
        /// The method name repeats the string after the node prefix, so renaming one without the
        /// other makes the log text and the sent event disagree.
        /// </summary>
        public void contestController_stetic_hide_indicator()
        {
            Log.Info("Sending event contestController stetic_hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator")));
        }

        public void contestController_stetic_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contestController stetic_hide_indicator");
                ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator")));
            }
            else
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator"));
        }

        /// <summary>
        /// The only argument given to ParamEvent is the event name. No other data reaches the
        /// contestController state machine through these methods.
        /// </summary>
        public void contestController_default_indocator_contests()
        {
            Log.Info("Sending event contestController default_indocator_contests");
            ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
        }

        /// <summary>
        /// Same three-way behaviour as every _Sync method: log and marshal, or send silently and
        /// directly when marshal is false.
        /// </summary>
        public void contestController_default_indocator_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contestController default_indocator_contests");
                ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
            }
            else
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests"));
        }

        /// <summary>
        /// The Modes group sends to _modes. Hide, minimize, maximize, their bonus variants and the
        /// transition names are separate events, and whether one is accepted from the current state
        /// is decided by the state machine, not by this class.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// minimize_bonus is a different event string from minimize. Sending one does not also send
        /// the other.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
        }

        /// <summary>
        /// Sends minimize to Modes. No check is made here on the current Modes state before
        /// sending.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
        }

        /// <summary>
        /// Transition events such as minimize_to_minimize_bonus are plain strings to this class. It
        /// does not verify that Modes is currently in a minimized state before sending.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
        }

        /// <summary>
        /// maximize and maximize_bonus are sent by separate methods. A caller moving between the
        /// bonus and non-bonus forms picks the matching event.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
        }

        /// <summary>
        /// The reverse of minimize_to_minimize_bonus. As with every method here, the class only
        /// sends the name and does not track the resulting state.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
        }

        /// <summary>
        /// Modes, panelModes and wheel each have their own default event (default,
        /// panelModes_default and wheel_default). Each goes only to its own node's state machine,
        /// so resetting one does not reset the others.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// The panelModes group targets _panelModes. Its event strings carry the panelModes_
        /// prefix, which is why the method names repeat it.
        /// </summary>
        public void panelModes_panelModes_win()
        {
            Log.Info("Sending event panelModes panelModes_win");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_win")));
        }

        public void panelModes_panelModes_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_win");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_win")));
            }
            else
                _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_win"));
        }

        /// <summary>
        /// Sends panelModes_dis. It is a different event from arrowBtn's dis, which goes to another
        /// node.
        /// </summary>
        public void panelModes_panelModes_dis()
        {
            Log.Info("Sending event panelModes panelModes_dis");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis")));
        }

        public void panelModes_panelModes_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_dis");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis")));
            }
            else
                _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_dis"));
        }

        /// <summary>
        /// Sends panelModes_complete only. Any follow-up event to other nodes has to be sent
        /// separately by the caller.
        /// </summary>
        public void panelModes_panelModes_complete()
        {
            Log.Info("Sending event panelModes panelModes_complete");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_complete")));
        }

        public void panelModes_panelModes_complete_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_complete");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_complete")));
            }
            else
                _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_complete"));
        }

        /// <summary>
        /// Returns panelModes to its default state through the panelModes_default event. Other
        /// nodes keep whatever state they had.
        /// </summary>
        public void panelModes_panelModes_default()
        {
            Log.Info("Sending event panelModes panelModes_default");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default")));
        }

        public void panelModes_panelModes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_default");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default")));
            }
            else
                _panelModes.StateMachine.SendEvent(new ParamEvent<string>("panelModes_default"));
        }

        /// <summary>
        /// The tooltip group has paired Show and Hide events for goodLuck, betHigher,
        /// spinAvailable, notMaxBet and spin, plus tooltip_empty. Each method sends exactly one of
        /// them, so showing one tooltip does not send a Hide for any other.
        /// </summary>
        public void tooltip_tooltip_goodLuckHide()
        {
            Log.Info("Sending event tooltip tooltip_goodLuckHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
        }

        public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_goodLuckHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
        }

        public void tooltip_tooltip_goodLuckShow()
        {
            Log.Info("Sending event tooltip tooltip_goodLuckShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
        }

        public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_goodLuckShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
        }

        /// <summary>
        /// Sends tooltip_betHigherShow. The matching hide is a separate call,
        /// tooltip_tooltip_betHigherHide.
        /// </summary>
        public void tooltip_tooltip_betHigherShow()
        {
            Log.Info("Sending event tooltip tooltip_betHigherShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
        }

        public void tooltip_tooltip_betHigherShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_betHigherShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow"));
        }

        public void tooltip_tooltip_spinAvailableShow()
        {
            Log.Info("Sending event tooltip tooltip_spinAvailableShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableShow")));
        }

        public void tooltip_tooltip_spinAvailableShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinAvailableShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableShow")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableShow"));
        }

        public void tooltip_tooltip_betHigherHide()
        {
            Log.Info("Sending event tooltip tooltip_betHigherHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
        }

        public void tooltip_tooltip_betHigherHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_betHigherHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide"));
        }

        /// <summary>
        /// spinHide and spinAvailableHide are distinct event strings, and each is sent by its own
        /// method.
        /// </summary>
        public void tooltip_tooltip_spinHide()
        {
            Log.Info("Sending event tooltip tooltip_spinHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinHide")));
        }

        public void tooltip_tooltip_spinHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinHide")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinHide"));
        }

        public void tooltip_tooltip_notMaxBetHide()
        {
            Log.Info("Sending event tooltip tooltip_notMaxBetHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetHide")));
        }

        public void tooltip_tooltip_notMaxBetHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_notMaxBetHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetHide")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetHide"));
        }

        /// <summary>
        /// Sends tooltip_notMaxBetShow. Its counterpart, tooltip_notMaxBetHide, has its own pair of
        /// methods above.
        /// </summary>
        public void tooltip_tooltip_notMaxBetShow()
        {
            Log.Info("Sending event tooltip tooltip_notMaxBetShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetShow")));
        }

        public void tooltip_tooltip_notMaxBetShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_notMaxBetShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetShow")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_notMaxBetShow"));
        }

        public void tooltip_tooltip_spinShow()
        {
            Log.Info("Sending event tooltip tooltip_spinShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinShow")));
        }

        public void tooltip_tooltip_spinShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinShow")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinShow"));
        }

        public void tooltip_tooltip_spinAvailableHide()
        {
            Log.Info("Sending event tooltip tooltip_spinAvailableHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableHide")));
        }

        public void tooltip_tooltip_spinAvailableHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinAvailableHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableHide")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinAvailableHide"));
        }

        /// <summary>
        /// Sends tooltip_empty. Like every sender here, it ignores anything SendEvent may return.
        /// </summary>
        public void tooltip_tooltip_empty()
        {
            Log.Info("Sending event tooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        public void tooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
        }

        /// <summary>
        /// timerStates and TimerColors are separate state machines: blink or regular is sent to the
        /// parent and colour to its child. A blinking red timer therefore needs two calls, for
        /// example timerStates_timer_blink() and then TimerColors_red().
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
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
        }

        /// <summary>
        /// timer_regular is sent to _timerStates only. The current colour on TimerColors is left as
        /// it was.
        /// </summary>
        public void timerStates_timer_regular()
        {
            Log.Info("Sending event timerStates timer_regular");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
        }

        public void timerStates_timer_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_regular");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
            }
            else
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
        }

        /// <summary>
        /// The colour strings drop the TimerColors_ prefix, so the events sent are just green, red,
        /// yellow and white.
        /// </summary>
        public void TimerColors_green()
        {
            Log.Info("Sending event TimerColors green");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "green")));
        }

        public void TimerColors_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors green");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "green")));
            }
            else
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
        }

        public void TimerColors_red()
        {
            Log.Info("Sending event TimerColors red");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "red")));
        }

        public void TimerColors_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors red");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "red")));
            }
            else
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
        }

        public void TimerColors_yellow()
        {
            Log.Info("Sending event TimerColors yellow");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "yellow")));
        }

        public void TimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors yellow");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "yellow")));
            }
            else
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
        }

        /// <summary>
        /// Same pattern for white. In the direct branch of the _Sync form, as in the other colour
        /// methods, the send is made without logging.
        /// </summary>
        public void TimerColors_white()
        {
            Log.Info("Sending event TimerColors white");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "white")));
        }

        public void TimerColors_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors white");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new ParamEvent<string>( "white")));
            }
            else
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
        }

        /// <summary>
        /// BoostBtn is both a clickable button and a state-machine target. These events drive its
        /// states, while clicks come back through OnBoostBtnClicked.
        /// </summary>
        public void BoostBtn_upComplete()
        {
            Log.Info("Sending event BoostBtn upComplete");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upComplete")));
        }

        public void BoostBtn_upComplete_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn upComplete");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upComplete")));
            }
            else
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upComplete"));
        }

        /// <summary>
        /// arrowBtn also has an event named up, but this method sends it only to _boostBtn.
        /// </summary>
        public void BoostBtn_up()
        {
            Log.Info("Sending event BoostBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void BoostBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn up");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sound is started and stopped through the button's play_sound and stop_sound events. This
        /// class holds no audio objects of its own.
        /// </summary>
        public void BoostBtn_play_sound()
        {
            Log.Info("Sending event BoostBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void BoostBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
        }

        public void BoostBtn_stop_sound()
        {
            Log.Info("Sending event BoostBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void BoostBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
        }

        /// <summary>
        /// spinStates sits under BoostBtn and contains counterValue. The spinStates_* methods send
        /// only the state event; the number shown in counterValue is not written anywhere in this
        /// class.
        /// </summary>
        public void spinStates_spinStates_counter()
        {
            Log.Info("Sending event spinStates spinStates_counter");
            ContextMarshaller.MarshalAsync(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter")));
        }

        public void spinStates_spinStates_counter_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinStates spinStates_counter");
                ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter")));
            }
            else
                _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter"));
        }

        public void spinStates_spinStates_counter_add()
        {
            Log.Info("Sending event spinStates spinStates_counter_add");
            ContextMarshaller.MarshalAsync(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter_add")));
        }

        public void spinStates_spinStates_counter_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinStates spinStates_counter_add");
                ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter_add")));
            }
            else
                _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_counter_add"));
        }

        /// <summary>
        /// Sends spinStates_spin to the spinStates node. The wheel node's rotation is a separate
        /// event, sent by wheel_wheel_rotate.
        /// </summary>
        public void spinStates_spinStates_spin()
        {
            Log.Info("Sending event spinStates spinStates_spin");
            ContextMarshaller.MarshalAsync(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_spin")));
        }

        public void spinStates_spinStates_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinStates spinStates_spin");
                ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_spin")));
            }
            else
                _spinStates.StateMachine.SendEvent(new ParamEvent<string>("spinStates_spin"));
        }

        /// <summary>
        /// wheel_rotate and wheel_default go to _wheel, the node found under BoostBtn.
        /// </summary>
        public void wheel_wheel_rotate()
        {
            Log.Info("Sending event wheel wheel_rotate");
            ContextMarshaller.MarshalAsync(Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_rotate")));
        }

        public void wheel_wheel_rotate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheel wheel_rotate");
                ContextMarshaller.Marshal(Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_rotate")));
            }
            else
                _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_rotate"));
        }

        public void wheel_wheel_default()
        {
            Log.Info("Sending event wheel wheel_default");
            ContextMarshaller.MarshalAsync(Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
        }

        public void wheel_wheel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheel wheel_default");
                ContextMarshaller.Marshal(Game, () => _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")));
            }
            else
                _wheel.StateMachine.SendEvent(new ParamEvent<string>("wheel_default"));
        }

        /// <summary>
        /// Sends up2 to arrowBtn. It is a distinct event name from up, which arrowBtn_up sends.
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
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        }

        /// <summary>
        /// Sends dis to arrowBtn only. Disabling through the state machine does not remove the
        /// Clicked subscription made during construction.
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
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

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
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Runs on every Clicked of _boostBtn, through the subscription made in
        /// InitializeComponent. With no subscribers, the null-conditional invoke means a click only
        /// writes the log line. An override that does not call base stops BoostBtnClicked from
        /// being raised.
        /// </summary>
        protected virtual void OnBoostBtnClicked()
        {
            Log.Info("BoostBtnClicked");
            BoostBtnClicked?.Invoke();
        }

        /// <summary>
        /// A parameterless event, so subscribers learn only that a click happened. Dispose removes
        /// this view's handler from the button, but it does not clear handlers that others attached
        /// to this event.
        /// </summary>
        public event System.Action BoostBtnClicked;

        /// <summary>
        /// Same forwarding as OnBoostBtnClicked, for _arrowBtn. An override that skips base also
        /// stops arrowBtnClicked.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            arrowBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raised only from OnarrowBtnClicked. After Dispose has detached the button handler,
        /// clicks no longer reach it.
        /// </summary>
        public event System.Action arrowBtnClicked;

        /// <summary>
        /// Removes this view's handlers from both buttons, then disposes the base. The null checks
        /// keep Dispose from throwing if either button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_boostBtn != null) _boostBtn.Clicked -= OnBoostBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            // Runs after the unsubscription, so button clicks during base disposal no longer reach
            // the forwarding methods.
            base.Dispose(disposing);
        }
    }
}
