/*
 * Wraps a loaded scene tree as a view node: the constructor attaches the given root as a child,
 * copies its bounds, and resolves twelve named descendants into protected fields, throwing
 * ViewVerificationException at the first one it cannot find. Each public pair of methods sends one
 * fixed string event to one of those nodes' state machines. The plain form goes through
 * ContextMarshaller.MarshalAsync. The _Sync form goes through ContextMarshaller.Marshal, or
 * straight to SendEvent when marshal is false. Clicks on the boost and arrow buttons pass through
 * virtual handlers to two public events, and Dispose detaches those handlers before base disposal.
 */
#pragma warning disable

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    using System;
    using Pulse;
    using Pulse.Scene;
    using MetroLog;
    using Solrivex.Common.View;

    /// <summary>
    /// Generated presenter base class.
    /// </summary>
    public class WheelOfWins_panelViewBase : Node
    {
        /// <summary>
        /// One logger for all instances, created when the type is first used; lifecycle calls log
        /// at Trace level, event sends and clicks at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelViewBase");
    
        /// <summary>
        /// The node passed to the constructor itself, not a search result; it is where the lookup
        /// chain starts, and each field below is found from a node resolved before it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Searched from _root; _panelModes and _arrowBtn are both looked up starting from this
        /// node.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Searched from _modes; tooltip, WinHolder, timerStates and BoostBtn are all looked up
        /// starting here, so it must resolve before any of them.
        /// </summary>
        protected Node _panelModes;
        protected Node _tooltip;
        /// <summary>
        /// Resolved and verified like the others and exposed through WinHolder, but no
        /// event-sending pair in this class targets it.
        /// </summary>
        protected Node _winHolder;
        /// <summary>
        /// Has its own state machine, separate from the one on _timerColors below it, so a
        /// timer_blink or timer_regular event does not reach the colour states.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Found from _timerStates, so a renamed timerStates node in the scene breaks this lookup
        /// and _turboTimer's as well.
        /// </summary>
        protected Node _timerColors;
        /// <summary>
        /// Text node found from _timerColors; this class only exposes it, and any text it shows is
        /// set by callers through TurboTimer.
        /// </summary>
        protected BitmapTextNode _turboTimer;
        /// <summary>
        /// Typed as ButtonNode so its Clicked event can be hooked; _spinStates and _wheel are both
        /// searched starting from this button.
        /// </summary>
        protected ButtonNode _boostBtn;
        protected Node _spinStates;
        /// <summary>
        /// Text node found from _spinStates and, like _turboTimer, only exposed here.
        /// </summary>
        protected BitmapTextNode _counterValue;
        /// <summary>
        /// Found from _boostBtn, not from _spinStates, so it sits beside the spin states rather
        /// than inside them in the lookup chain.
        /// </summary>
        protected Node _wheel;
        /// <summary>
        /// Searched from _modes rather than _panelModes, outside the panel branch the other
        /// controls hang from.
        /// </summary>
        protected ButtonNode _arrowBtn;

        /// <summary>
        /// Read-only accessors over the fields. Once the constructor returns normally each one
        /// yields a non-null node, unless a derived class later reassigns the protected field.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node PanelModes { get { return _panelModes; } }
        public Node Tooltip { get { return _tooltip; } }
        public Node WinHolder { get { return _winHolder; } }
        public Node TimerStates { get { return _timerStates; } }
        public Node TimerColors { get { return _timerColors; } }
        public BitmapTextNode TurboTimer { get { return _turboTimer; } }
        public ButtonNode BoostBtn { get { return _boostBtn; } }
        public Node SpinStates { get { return _spinStates; } }
        public BitmapTextNode CounterValue { get { return _counterValue; } }
        public Node Wheel { get { return _wheel; } }
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }

        /// <summary>
        /// Raised by OnBoostBtnClicked with no arguments; nothing here moves the call to another
        /// thread, so subscribers run wherever the button's Clicked event is raised.
        /// </summary>
        public event Action BoostBtnClicked;
        /// <summary>
        /// Raised by OnarrowBtnClicked in the same way as BoostBtnClicked.
        /// </summary>
        public event Action arrowBtnClicked;

        /// <summary>
        /// root must be non-null and must already contain every node name searched in
        /// InitializeComponent. Its Game and ContentManager are read in the base constructor call
        /// before this body runs, so a null root fails there, and a missing name throws
        /// ViewVerificationException.
        /// </summary>
        public WheelOfWins_panelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's rectangle so this wrapper covers the same area as the tree it
            // adopts.
            BoundingRect = root.BoundingRect;

            // Attaching happens before any lookup; if a lookup then throws, root has already been
            // added as a child of this partly built node.
            this.AddChild(root);
            // Runs inside the constructor, so by the time a derived constructor body runs every
            // field is set and both click handlers are attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base logic; node lookups were already done at
        /// construction, not here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }

        /// <summary>
        /// Logs and defers to the base; the click handlers stay attached after this and are only
        /// removed in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup starts from a node found earlier: root to Modes to panelModes, which leads
        /// to tooltip, WinHolder, timerStates and BoostBtn; timerStates leads to TimerColors and
        /// then TurboTimer; BoostBtn leads to spinStates, then counterValue, and to wheel; arrowBtn
        /// comes from Modes. The first null result throws with the field's name, leaving later
        /// fields unset. Both buttons are subscribed only after all twelve lookups succeed, so a
        /// failed build never hooks either button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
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
        /// Logs on the caller's thread, then hands a lambda to MarshalAsync; the lambda reads
        /// _modes and builds the ParamEvent only when it runs, not at call time. Each method name
        /// is the target node's name, an underscore, then the exact event string sent.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// marshal defaults to true, which logs and routes the same send through
        /// ContextMarshaller.Marshal instead of MarshalAsync. Passing false calls SendEvent
        /// immediately on the current thread, with no log line and no marshalling.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same route as Modes_hide with the string minimize_bonus; the string must match an event
        /// the Modes state machine defines, and nothing in this class checks that.
        /// </summary>
        public void Modes_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus")));
        }
        
        /// <summary>
        /// Mirrors Modes_hide_Sync with minimize_bonus; only the true branch writes a log line.
        /// </summary>
        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus"));
            }
        }

        /// <summary>
        /// Sends minimize, a separate event from minimize_bonus on the same Modes state machine.
        /// </summary>
        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize")));
        }
        
        /// <summary>
        /// Synchronous or direct form of Modes_minimize, chosen by marshal.
        /// </summary>
        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize"));
            }
        }

        /// <summary>
        /// Sends minimize_to_minimize_bonus as a single event; it is its own string, not a minimize
        /// followed by a minimize_bonus.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_to_minimize_bonus")));
        }
        
        /// <summary>
        /// Sync form of the event above; with marshal false it runs in the caller's stack with no
        /// log.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_to_minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }

        /// <summary>
        /// Sends maximize to Modes; how it interacts with the minimize events is defined by that
        /// node's state machine, not by this class.
        /// </summary>
        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
        }
        
        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize"));
            }
        }

        /// <summary>
        /// Sends maximize_bonus to the same Modes state machine.
        /// </summary>
        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize_bonus")));
        }
        
        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize_bonus"));
            }
        }

        /// <summary>
        /// Sends minimize_bonus_to_minimize, the counterpart string to minimize_to_minimize_bonus.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus_to_minimize")));
        }
        
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus_to_minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }

        /// <summary>
        /// Sends default to Modes; note that panelModes and wheel use their own prefixed default
        /// strings instead.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }


        /// <summary>
        /// Targets _panelModes, found from Modes; the node prefix appears twice in the method name
        /// because the event string itself starts with panelModes_.
        /// </summary>
        public void panelModes_panelModes_win()
        {
            Log.Info("Sending event panelModes panelModes_win");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_win")));
        }
        
        /// <summary>
        /// Sync form for panelModes_win; with marshal false the event reaches _panelModes without
        /// going through ContextMarshaller.
        /// </summary>
        public void panelModes_panelModes_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_win");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_win")));
            }
            else
            {
                _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_win"));
            }
        }

        /// <summary>
        /// Sends panelModes_dis to the panel's state machine, separate from the dis event arrowBtn
        /// receives.
        /// </summary>
        public void panelModes_panelModes_dis()
        {
            Log.Info("Sending event panelModes panelModes_dis");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_dis")));
        }
        
        public void panelModes_panelModes_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_dis");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_dis")));
            }
            else
            {
                _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_dis"));
            }
        }

        /// <summary>
        /// Sends panelModes_complete to _panelModes.
        /// </summary>
        public void panelModes_panelModes_complete()
        {
            Log.Info("Sending event panelModes panelModes_complete");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_complete")));
        }
        
        public void panelModes_panelModes_complete_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_complete");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_complete")));
            }
            else
            {
                _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_complete"));
            }
        }

        /// <summary>
        /// Sends panelModes_default, a different string from the default sent to Modes.
        /// </summary>
        public void panelModes_panelModes_default()
        {
            Log.Info("Sending event panelModes panelModes_default");
            ContextMarshaller.MarshalAsync(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_default")));
        }
        
        public void panelModes_panelModes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelModes panelModes_default");
                ContextMarshaller.Marshal(Game, () => _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_default")));
            }
            else
            {
                _panelModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panelModes_default"));
            }
        }


        /// <summary>
        /// Tooltip events come as show and hide strings per message, but nothing here keeps them
        /// paired; each call sends one event.
        /// </summary>
        public void tooltip_tooltip_goodLuckHide()
        {
            Log.Info("Sending event tooltip tooltip_goodLuckHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_goodLuckHide")));
        }
        
        public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_goodLuckHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_goodLuckHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_goodLuckHide"));
            }
        }

        /// <summary>
        /// Sends tooltip_goodLuckShow to the tooltip found from panelModes.
        /// </summary>
        public void tooltip_tooltip_goodLuckShow()
        {
            Log.Info("Sending event tooltip tooltip_goodLuckShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_goodLuckShow")));
        }
        
        public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_goodLuckShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_goodLuckShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_goodLuckShow"));
            }
        }

        /// <summary>
        /// Sends tooltip_betHigherShow; its hide counterpart is tooltip_betHigherHide below.
        /// </summary>
        public void tooltip_tooltip_betHigherShow()
        {
            Log.Info("Sending event tooltip tooltip_betHigherShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_betHigherShow")));
        }
        
        public void tooltip_tooltip_betHigherShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_betHigherShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_betHigherShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_betHigherShow"));
            }
        }

        /// <summary>
        /// Sends tooltip_betHigherHide to _tooltip.
        /// </summary>
        public void tooltip_tooltip_betHigherHide()
        {
            Log.Info("Sending event tooltip tooltip_betHigherHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_betHigherHide")));
        }
        
        public void tooltip_tooltip_betHigherHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_betHigherHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_betHigherHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_betHigherHide"));
            }
        }

        /// <summary>
        /// Sends tooltip_spinHide to _tooltip.
        /// </summary>
        public void tooltip_tooltip_spinHide()
        {
            Log.Info("Sending event tooltip tooltip_spinHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_spinHide")));
        }
        
        public void tooltip_tooltip_spinHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_spinHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_spinHide"));
            }
        }

        /// <summary>
        /// Sends tooltip_notMaxBetHide to _tooltip.
        /// </summary>
        public void tooltip_tooltip_notMaxBetHide()
        {
            Log.Info("Sending event tooltip tooltip_notMaxBetHide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_notMaxBetHide")));
        }
        
        public void tooltip_tooltip_notMaxBetHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_notMaxBetHide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_notMaxBetHide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_notMaxBetHide"));
            }
        }

        /// <summary>
        /// Sends tooltip_notMaxBetShow to _tooltip.
        /// </summary>
        public void tooltip_tooltip_notMaxBetShow()
        {
            Log.Info("Sending event tooltip tooltip_notMaxBetShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_notMaxBetShow")));
        }
        
        public void tooltip_tooltip_notMaxBetShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_notMaxBetShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_notMaxBetShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_notMaxBetShow"));
            }
        }

        /// <summary>
        /// Sends tooltip_spinShow to _tooltip.
        /// </summary>
        public void tooltip_tooltip_spinShow()
        {
            Log.Info("Sending event tooltip tooltip_spinShow");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_spinShow")));
        }
        
        public void tooltip_tooltip_spinShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_spinShow");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_spinShow")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_spinShow"));
            }
        }

        /// <summary>
        /// Sends tooltip_empty, a standalone event with no show or hide partner.
        /// </summary>
        public void tooltip_tooltip_empty()
        {
            Log.Info("Sending event tooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty")));
        }
        
        public void tooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty"));
            }
        }


        /// <summary>
        /// Targets _timerStates; the colour events below go to the nested _timerColors machine, so
        /// blink state and colour are set by separate calls.
        /// </summary>
        public void timerStates_timer_blink()
        {
            Log.Info("Sending event timerStates timer_blink");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_blink")));
        }
        
        public void timerStates_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_blink");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_blink")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_blink"));
            }
        }

        /// <summary>
        /// Sends timer_regular to _timerStates; it does not reset TimerColors.
        /// </summary>
        public void timerStates_timer_regular()
        {
            Log.Info("Sending event timerStates timer_regular");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_regular")));
        }
        
        public void timerStates_timer_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_regular");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_regular")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_regular"));
            }
        }


        /// <summary>
        /// Colour events go to _timerColors, found from timerStates, whose child TurboTimer is the
        /// text these colours surround.
        /// </summary>
        public void TimerColors_green()
        {
            Log.Info("Sending event TimerColors green");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("green")));
        }
        
        public void TimerColors_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors green");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("green")));
            }
            else
            {
                _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("green"));
            }
        }

        /// <summary>
        /// Sends red to _timerColors.
        /// </summary>
        public void TimerColors_red()
        {
            Log.Info("Sending event TimerColors red");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("red")));
        }
        
        public void TimerColors_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors red");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("red")));
            }
            else
            {
                _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("red"));
            }
        }

        /// <summary>
        /// Sends yellow to _timerColors.
        /// </summary>
        public void TimerColors_yellow()
        {
            Log.Info("Sending event TimerColors yellow");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("yellow")));
        }
        
        public void TimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors yellow");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("yellow")));
            }
            else
            {
                _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("yellow"));
            }
        }

        /// <summary>
        /// Sends white to _timerColors.
        /// </summary>
        public void TimerColors_white()
        {
            Log.Info("Sending event TimerColors white");
            ContextMarshaller.MarshalAsync(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("white")));
        }
        
        public void TimerColors_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TimerColors white");
                ContextMarshaller.Marshal(Game, () => _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("white")));
            }
            else
            {
                _timerColors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("white"));
            }
        }


        /// <summary>
        /// Events go to the boost button's own state machine; spinStates and wheel inside it have
        /// separate machines and do not receive these.
        /// </summary>
        public void BoostBtn_upComplete()
        {
            Log.Info("Sending event BoostBtn upComplete");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upComplete")));
        }
        
        public void BoostBtn_upComplete_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn upComplete");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upComplete")));
            }
            else
            {
                _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upComplete"));
            }
        }

        /// <summary>
        /// Sends up to BoostBtn; arrowBtn_up sends the same string to a different button's machine.
        /// </summary>
        public void BoostBtn_up()
        {
            Log.Info("Sending event BoostBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        
        public void BoostBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn up");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sound is driven as a state machine event on the button, so play_sound and stop_sound are
        /// strings like any other here.
        /// </summary>
        public void BoostBtn_play_sound()
        {
            Log.Info("Sending event BoostBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }
        
        public void BoostBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
            }
            else
            {
                _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }

        /// <summary>
        /// Sends stop_sound to BoostBtn.
        /// </summary>
        public void BoostBtn_stop_sound()
        {
            Log.Info("Sending event BoostBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }
        
        public void BoostBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
            }
            else
            {
                _boostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }


        /// <summary>
        /// Targets _spinStates, found from BoostBtn, the node that also holds counterValue.
        /// </summary>
        public void spinStates_spinStates_counter()
        {
            Log.Info("Sending event spinStates spinStates_counter");
            ContextMarshaller.MarshalAsync(Game, () => _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_counter")));
        }
        
        public void spinStates_spinStates_counter_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinStates spinStates_counter");
                ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_counter")));
            }
            else
            {
                _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_counter"));
            }
        }

        /// <summary>
        /// Sends spinStates_counter_add, a separate event from spinStates_counter.
        /// </summary>
        public void spinStates_spinStates_counter_add()
        {
            Log.Info("Sending event spinStates spinStates_counter_add");
            ContextMarshaller.MarshalAsync(Game, () => _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_counter_add")));
        }
        
        public void spinStates_spinStates_counter_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinStates spinStates_counter_add");
                ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_counter_add")));
            }
            else
            {
                _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_counter_add"));
            }
        }

        /// <summary>
        /// Sends spinStates_spin to _spinStates.
        /// </summary>
        public void spinStates_spinStates_spin()
        {
            Log.Info("Sending event spinStates spinStates_spin");
            ContextMarshaller.MarshalAsync(Game, () => _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_spin")));
        }
        
        public void spinStates_spinStates_spin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinStates spinStates_spin");
                ContextMarshaller.Marshal(Game, () => _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_spin")));
            }
            else
            {
                _spinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinStates_spin"));
            }
        }


        /// <summary>
        /// Targets _wheel, found from BoostBtn directly rather than from spinStates.
        /// </summary>
        public void wheel_wheel_rotate()
        {
            Log.Info("Sending event wheel wheel_rotate");
            ContextMarshaller.MarshalAsync(Game, () => _wheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_rotate")));
        }
        
        public void wheel_wheel_rotate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheel wheel_rotate");
                ContextMarshaller.Marshal(Game, () => _wheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_rotate")));
            }
            else
            {
                _wheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_rotate"));
            }
        }

        /// <summary>
        /// Sends wheel_default, the wheel's own reset string.
        /// </summary>
        public void wheel_wheel_default()
        {
            Log.Info("Sending event wheel wheel_default");
            ContextMarshaller.MarshalAsync(Game, () => _wheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_default")));
        }
        
        public void wheel_wheel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheel wheel_default");
                ContextMarshaller.Marshal(Game, () => _wheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_default")));
            }
            else
            {
                _wheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_default"));
            }
        }


        /// <summary>
        /// Sends up2 to arrowBtn, a separate string from the up event sent by arrowBtn_up.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")));
        }
        
        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// Sends dis to arrowBtn's state machine, not to the panel's panelModes_dis.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        
        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to arrowBtn.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        
        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Attached to _boostBtn.Clicked in InitializeComponent. An override that does not call
        /// base never raises BoostBtnClicked. With no subscribers the click is only logged.
        /// </summary>
        protected virtual void OnBoostBtnClicked()
        {
            Log.Info("BoostBtnClicked");
            if (BoostBtnClicked != null)
            {
                BoostBtnClicked();
            }
        }
        /// <summary>
        /// Same forwarding as OnBoostBtnClicked, from arrowBtn's Clicked event to arrowBtnClicked.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            if (arrowBtnClicked != null)
            {
                arrowBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both click handlers before base disposal, so the buttons no longer call back
        /// into this view; the null checks cover fields that were never assigned. This runs
        /// whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_boostBtn != null) _boostBtn.Clicked -= OnBoostBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;

            base.Dispose(disposing);
        }
    }
}
