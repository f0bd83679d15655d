/*
 * Wraps a loaded scene tree in a panel node that copies the tree's bounds and adopts it as a
 * child. It then finds the tree's named parts once, with nested breadth-first searches, and keeps
 * them in protected fields behind read-only properties. Most members are pairs of methods that
 * each send one fixed string event to the state machine of one found part. The plain form goes
 * through ContextMarshaller.MarshalAsync. The _Sync form goes through ContextMarshaller.Marshal or
 * sends on the caller's thread. Clicks on the two buttons pass through overridable handlers into
 * public Action events, and Dispose detaches those handlers before the base disposal runs.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Common;
using MetroLog;
using Pulse.Scene;
using System;

using Pulse;
using Solrivex.Common;
using Pulse.Components;
using Pulse.Input;
using Pulse.Events;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// This base view wraps a scene root and exposes its named parts as typed fields. It forwards
    /// string events to their state machines and turns button clicks into plain Action events.
    /// Derived views are expected to hold the game logic.
    /// </summary>
    public class ScratchCard_panelViewBase : Node
    {
        /// <summary>
        /// There is one logger for the whole type, shared by every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCard_panelViewBase");

        /// <summary>
        /// The node passed to the constructor, kept as it is. Every other field is found by a
        /// search that starts from it, either directly or through a chain of fields found before.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Target of every Modes_* send method. The queued lambdas read this field when they run,
        /// not when they are built, so they reach whatever node the field holds at that moment.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Nothing in this class reads this field apart from the TooltipPlaceholder property. No
        /// send method targets it.
        /// </summary>
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// Requested with Node as the type argument, the base type used here, so the lookup asks
        /// for no narrower type than Node.
        /// </summary>
        protected Node _tooltip;
        /// <summary>
        /// Requested with the ButtonNode type argument. Its Clicked event is wired to
        /// OnpanelBtnClicked, and it is also the parent searched for panelStates.
        /// </summary>
        protected ButtonNode _panelBtn;
        /// <summary>
        /// Found beneath the button rather than beside it. It is the target of every panelStates_*
        /// method, the largest group of sends in the class.
        /// </summary>
        protected Node _panelStates;
        /// <summary>
        /// Parent searched for currencyAmount, and the target of the three indicatorStates_*
        /// methods.
        /// </summary>
        protected Node _indicatorStates;
        /// <summary>
        /// A text node found inside indicatorStates. This class only finds and exposes it and never
        /// assigns its text.
        /// </summary>
        protected BitmapTextNode _currencyAmount;
        /// <summary>
        /// Target of the four timerBGStates_* methods. It is searched from panelStates only after
        /// the whole indicator branch has been found, so a missing indicator part fails
        /// construction before this one is looked for.
        /// </summary>
        protected Node _timerBGStates;
        /// <summary>
        /// Target of the last_day_timer and default_timer sends, and the node searched for
        /// timerTxt.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Text node under timerStates. As with currencyAmount, nothing in this class writes to it.
        /// </summary>
        protected BitmapTextNode _timerTxt;
        /// <summary>
        /// Requested as ProgressBarNode, and nothing here sets its value. It is the parent searched
        /// for both renderT and flyHolder.
        /// </summary>
        protected ProgressBarNode _coctailProgress;
        /// <summary>
        /// Render-target output node found under coctailProgress. It is reached from outside only
        /// through RenderT.
        /// </summary>
        protected RenderTargetOutputNode _renderT;
        /// <summary>
        /// Plain node found under coctailProgress after renderT. It is reached from outside only
        /// through FlyHolder.
        /// </summary>
        protected Node _flyHolder;
        /// <summary>
        /// Looked up last, after the whole panelBtn branch, so it is still null if any earlier part
        /// was missing. Its Clicked event feeds arrowBtnClicked.
        /// </summary>
        protected ButtonNode _arrowBtn;
        

        /// <summary>
        /// These are read-only accessors. After construction succeeds, each one returns a non-null
        /// node, because construction throws otherwise.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Each getter returns the stored field with no copy and no check, so callers hold the same
        /// node that the send methods target.
        /// </summary>
        public Node Modes { get { return _modes; } }
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Node Tooltip { get { return _tooltip; } }
        /// <summary>
        /// Handing out the button lets callers subscribe to its Clicked event directly, alongside
        /// the panelBtnClicked route this class provides.
        /// </summary>
        public ButtonNode PanelBtn { get { return _panelBtn; } }
        public Node PanelStates { get { return _panelStates; } }
        public Node IndicatorStates { get { return _indicatorStates; } }
        /// <summary>
        /// The only way for code outside the class to reach the amount text node.
        /// </summary>
        public BitmapTextNode CurrencyAmount { get { return _currencyAmount; } }
        public Node TimerBGStates { get { return _timerBGStates; } }
        public Node TimerStates { get { return _timerStates; } }
        /// <summary>
        /// Like CurrencyAmount, the timer text node is only exposed here, so its content comes from
        /// code that holds this property.
        /// </summary>
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ProgressBarNode CoctailProgress { get { return _coctailProgress; } }
        public RenderTargetOutputNode RenderT { get { return _renderT; } }
        public Node FlyHolder { get { return _flyHolder; } }
        /// <summary>
        /// Returns the button last in the lookup chain. Once construction succeeds it is non-null,
        /// like every other property here.
        /// </summary>
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }

        
        /// <summary>
        /// These events are raised on whatever thread the button's Clicked event fires on. Handlers
        /// that touch scene state should keep that in mind.
        /// </summary>
        public event Action panelBtnClicked;
        /// <summary>
        /// Raised only from OnarrowBtnClicked. Both events are plain Action, so handlers get no
        /// sender or position data and must tell the buttons apart by which event they subscribed
        /// to.
        /// </summary>
        public event Action arrowBtnClicked;
        /// <summary>
        /// Layout and setup happen in this order: the panel copies the root's bounds, adopts the
        /// root as a child, then resolves its parts. A missing part throws from here, so no
        /// half-built view is returned to the caller.
        /// </summary>
        public ScratchCard_panelViewBase(Node root)
           : base(root.Game, root.ContentManager)
        {
            // The constructor initializer has already read root.Game and root.ContentManager
            // before this line runs, so a null root fails there, before anything is logged.
            Log.Trace("Constructor");
            // The panel takes the root's bounds so it covers the same area as the scene it wraps.
            BoundingRect = root.BoundingRect;
            // The root becomes this panel's child before any lookup. If a part is missing and the
            // constructor throws, the root has already been adopted. The searches start from
            // _root, not from this, so they do not rely on this call.
            AddChild(root);
            // Throws ViewVerificationException naming the first field whose part was not found.
            // That exception is not caught here and leaves the constructor.
            InitializeComponent(root);

            
        }

        /// <summary>
        /// This adds only a trace log line. Overrides must still reach base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Calling base after the trace means the log line is written before any base
            // initialization runs.
            base.OnInitialize();
        }

        /// <summary>
        /// This adds only a trace log line. Overrides must still reach base.OnDeinitialize.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // The click subscriptions made in InitializeComponent are left in place by
            // deinitialization. They are only removed in Dispose.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up every required scene part, each beneath the one found before it, so the tree
        /// must nest the same way: Modes holds tooltipPlaceholder, tooltip, panelBtn and arrowBtn;
        /// panelBtn holds panelStates; panelStates holds indicatorStates and timerBGStates;
        /// timerBGStates holds timerStates and coctailProgress. Each search is breadth-first, so a
        /// node with the same name nearer the top of its parent wins. The first missing part throws
        /// ViewVerificationException, and later fields stay null. The click handlers are attached
        /// only after every lookup has passed, so a failed view never has handlers attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
	            throw new ViewVerificationException("Can not find field _modes");
            }

            _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null)
            {
	            throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            }

            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null)
            {
	            throw new ViewVerificationException("Can not find field _tooltip");
            }

            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null)
            {
	            throw new ViewVerificationException("Can not find field _panelBtn");
            }

            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if (_panelStates == null)
            {
	            throw new ViewVerificationException("Can not find field _panelStates");
            }

            _indicatorStates = _panelStates.BfSearch<Node>("indicatorStates");
            if (_indicatorStates == null)
            {
	            throw new ViewVerificationException("Can not find field _indicatorStates");
            }

            _currencyAmount = _indicatorStates.BfSearch<BitmapTextNode>("currencyAmount");
            if (_currencyAmount == null)
            {
	            throw new ViewVerificationException("Can not find field _currencyAmount");
            }

            _timerBGStates = _panelStates.BfSearch<Node>("timerBGStates");
            if (_timerBGStates == null)
            {
	            throw new ViewVerificationException("Can not find field _timerBGStates");
            }

            _timerStates = _timerBGStates.BfSearch<Node>("timerStates");
            if (_timerStates == null)
            {
	            throw new ViewVerificationException("Can not find field _timerStates");
            }

            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null)
            {
	            throw new ViewVerificationException("Can not find field _timerTxt");
            }

            _coctailProgress = _timerBGStates.BfSearch<ProgressBarNode>("coctailProgress");
            if (_coctailProgress == null)
            {
	            throw new ViewVerificationException("Can not find field _coctailProgress");
            }

            _renderT = _coctailProgress.BfSearch<RenderTargetOutputNode>("renderT");
            if (_renderT == null)
            {
	            throw new ViewVerificationException("Can not find field _renderT");
            }

            _flyHolder = _coctailProgress.BfSearch<Node>("flyHolder");
            if (_flyHolder == null)
            {
	            throw new ViewVerificationException("Can not find field _flyHolder");
            }

            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null)
            {
	            throw new ViewVerificationException("Can not find field _arrowBtn");
            }


            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        /// <summary>
        /// Each plain variant queues the event through MarshalAsync, so it can be called from any
        /// thread. The event may not have been handled when the call returns. Every method without
        /// a _Sync suffix follows this pattern.
        /// </summary>
        public void Modes_hide()
        {
            // The log line is written at call time, before the queued send has run, so it shows
            // the request rather than delivery to the state machine.
            Log.Info("Sending event Modes hide");
            // The event name must match a transition defined in the Modes state machine in the
            // scene. An unknown name is never checked here.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// The Sync variants take a flag. With marshal true, the event goes through the blocking
        /// Marshal call and is logged. With false, it is sent directly on the calling thread and
        /// nothing is logged, so pass false only when the caller already runs on the game thread.
        /// Every _Sync method below follows the same rule.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument takes the marshalled branch.
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                // The lambda captures this rather than the node itself, so _modes is read when the
                // lambda executes.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // SendEvent is called inline here, so it has returned before this method returns.
                // No marshaller is involved.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Plain form for minimize_bonus. A fresh ParamEvent is built inside the lambda each time
        /// it runs.
        /// </summary>
        public void Modes_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_bonus");
            // The event object does not exist until the marshalled lambda executes, so nothing
            // about the send can be observed at call time except the log line.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }

        /// <summary>
        /// Counterpart that takes the marshal flag. The event string is identical to the plain
        /// form, so both reach the same transition.
        /// </summary>
        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");
                // Same lambda shape as the queued form, but handed to Marshal instead of
                // MarshalAsync.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }
        /// <summary>
        /// minimize and minimize_bonus are different strings, each sent by its own pair of methods.
        /// </summary>
        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }

        /// <summary>
        /// Same event as Modes_minimize. Pick between the two by whether the send should go through
        /// Marshal, run inline, or go through MarshalAsync.
        /// </summary>
        public void Modes_minimize_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes minimize");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
        /// <summary>
        /// Sends minimize_to_minimize_bonus. By name, its reverse is
        /// Modes_minimize_bonus_to_minimize further down.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }

        /// <summary>
        /// Counterpart of Modes_minimize_to_minimize_bonus that takes the marshal flag.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }
        /// <summary>
        /// Sends maximize. maximize_bonus has its own pair of methods directly below.
        /// </summary>
        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }

        /// <summary>
        /// Counterpart of Modes_maximize that takes the marshal flag.
        /// </summary>
        public void Modes_maximize_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes maximize");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
        /// <summary>
        /// Sends maximize_bonus to the Modes state machine.
        /// </summary>
        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }

        /// <summary>
        /// Counterpart of Modes_maximize_bonus that takes the marshal flag.
        /// </summary>
        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }
        /// <summary>
        /// Reverse by name of minimize_to_minimize_bonus. Each is an independent string, and
        /// nothing here checks the current Modes state before sending.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }

        /// <summary>
        /// Counterpart of Modes_minimize_bonus_to_minimize that takes the marshal flag.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }
        /// <summary>
        /// Sends the plain string default. The C# keyword appears only in the method name, not as
        /// language syntax.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Counterpart of Modes_default that takes the marshal flag.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The tooltip events go to the tooltip node's own state machine, not to Modes. Each event
        /// name must exist there.
        /// </summary>
        public void tooltip_show_game_scratchTooltip()
        {
            Log.Info("Sending event tooltip show_game_scratchTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_scratchTooltip")));
        }

        /// <summary>
        /// Counterpart of tooltip_show_game_scratchTooltip that takes the marshal flag. The four
        /// show_game_* events differ only in the part before Tooltip.
        /// </summary>
        public void tooltip_show_game_scratchTooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip show_game_scratchTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_scratchTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_scratchTooltip"));
            }
        }
        /// <summary>
        /// Sends show_game_spinUpTooltip. No method here hides one tooltip before showing another,
        /// so the order of sends is left to the caller.
        /// </summary>
        public void tooltip_show_game_spinUpTooltip()
        {
            Log.Info("Sending event tooltip show_game_spinUpTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")));
        }

        /// <summary>
        /// Counterpart of tooltip_show_game_spinUpTooltip that takes the marshal flag.
        /// </summary>
        public void tooltip_show_game_spinUpTooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip show_game_spinUpTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip"));
            }
        }
        /// <summary>
        /// Sends show_game_raiseBetTooltip to the tooltip node.
        /// </summary>
        public void tooltip_show_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltip show_game_raiseBetTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
        }

        /// <summary>
        /// Counterpart of tooltip_show_game_raiseBetTooltip that takes the marshal flag.
        /// </summary>
        public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip show_game_raiseBetTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }
        /// <summary>
        /// Sends show_game_tropicalTooltip to the tooltip node.
        /// </summary>
        public void tooltip_show_game_tropicalTooltip()
        {
            Log.Info("Sending event tooltip show_game_tropicalTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_tropicalTooltip")));
        }

        /// <summary>
        /// Counterpart of tooltip_show_game_tropicalTooltip that takes the marshal flag.
        /// </summary>
        public void tooltip_show_game_tropicalTooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip show_game_tropicalTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_tropicalTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_tropicalTooltip"));
            }
        }
        /// <summary>
        /// hide_Tooltip is the only tooltip event without the show_game_ prefix. It carries no
        /// value naming which tooltip to hide.
        /// </summary>
        public void tooltip_hide_Tooltip()
        {
            Log.Info("Sending event tooltip hide_Tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
        }

        /// <summary>
        /// Counterpart of tooltip_hide_Tooltip that takes the marshal flag.
        /// </summary>
        public void tooltip_hide_Tooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
            }
        }

        /// <summary>
        /// The button state events go to the button's state machine, so they change its look.
        /// Whether clicks are still accepted in each state is up to the scene.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With marshal true, the dis event goes through Marshal and is logged as panelBtn dis.
        /// </summary>
        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends up to panelBtn. arrowBtn has its own up and dis events, sent by other methods to a
        /// different state machine.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Counterpart of panelBtn_up that takes the marshal flag.
        /// </summary>
        public void panelBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The panelStates events target the node found under panelBtn. The names, including the
        /// doubled r in ui_rregular_idle and rregular_*, must match the scene exactly, because the
        /// strings are passed through unchanged.
        /// </summary>
        public void panelStates_ui_card_idle()
        {
            Log.Info("Sending event panelStates ui_card_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_idle")));
        }

        /// <summary>
        /// Counterpart of panelStates_ui_card_idle that takes the marshal flag.
        /// </summary>
        public void panelStates_ui_card_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates ui_card_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_idle"));
            }
        }
        /// <summary>
        /// The spelling rregular is kept as-is because the string is sent as the event name.
        /// </summary>
        public void panelStates_ui_rregular_idle()
        {
            Log.Info("Sending event panelStates ui_rregular_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_rregular_idle")));
        }

        /// <summary>
        /// Counterpart of panelStates_ui_rregular_idle. The doubled r in the string is kept here
        /// too.
        /// </summary>
        public void panelStates_ui_rregular_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates ui_rregular_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_rregular_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_rregular_idle"));
            }
        }
        /// <summary>
        /// Sends ui_regular_to_card, which has a single r, unlike ui_rregular_idle just above.
        /// </summary>
        public void panelStates_ui_regular_to_card()
        {
            Log.Info("Sending event panelStates ui_regular_to_card");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_regular_to_card")));
        }

        /// <summary>
        /// Counterpart of panelStates_ui_regular_to_card that takes the marshal flag.
        /// </summary>
        public void panelStates_ui_regular_to_card_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates ui_regular_to_card");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_regular_to_card")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_regular_to_card"));
            }
        }
        /// <summary>
        /// Sends ui_card_to_card to panelStates.
        /// </summary>
        public void panelStates_ui_card_to_card()
        {
            Log.Info("Sending event panelStates ui_card_to_card");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_to_card")));
        }

        /// <summary>
        /// Counterpart of panelStates_ui_card_to_card that takes the marshal flag.
        /// </summary>
        public void panelStates_ui_card_to_card_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates ui_card_to_card");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_to_card")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_to_card"));
            }
        }
        /// <summary>
        /// Sends ui_empty, the last of the five events that share the ui_ prefix.
        /// </summary>
        public void panelStates_ui_empty()
        {
            Log.Info("Sending event panelStates ui_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_empty")));
        }

        /// <summary>
        /// Counterpart of panelStates_ui_empty that takes the marshal flag.
        /// </summary>
        public void panelStates_ui_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates ui_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_empty"));
            }
        }
        /// <summary>
        /// First of four card_1 events: idle, show, hide and empty. card_0 and card_2 each have the
        /// same four suffixes, sent by their own methods.
        /// </summary>
        public void panelStates_card_1_idle()
        {
            Log.Info("Sending event panelStates card_1_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_idle")));
        }

        /// <summary>
        /// Counterpart of panelStates_card_1_idle that takes the marshal flag.
        /// </summary>
        public void panelStates_card_1_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_1_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_idle"));
            }
        }
        /// <summary>
        /// Sends card_1_show to panelStates.
        /// </summary>
        public void panelStates_card_1_show()
        {
            Log.Info("Sending event panelStates card_1_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_show")));
        }

        public void panelStates_card_1_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_1_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_show"));
            }
        }
        /// <summary>
        /// Sends card_1_hide to panelStates.
        /// </summary>
        public void panelStates_card_1_hide()
        {
            Log.Info("Sending event panelStates card_1_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_hide")));
        }

        public void panelStates_card_1_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_1_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_hide"));
            }
        }
        /// <summary>
        /// Sends card_1_empty to panelStates.
        /// </summary>
        public void panelStates_card_1_empty()
        {
            Log.Info("Sending event panelStates card_1_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_empty")));
        }

        public void panelStates_card_1_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_1_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_empty"));
            }
        }
        /// <summary>
        /// The card_2 events mirror the card_1 events. Only the index inside the string differs.
        /// </summary>
        public void panelStates_card_2_idle()
        {
            Log.Info("Sending event panelStates card_2_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_idle")));
        }

        public void panelStates_card_2_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_2_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_idle"));
            }
        }
        /// <summary>
        /// Sends card_2_show to panelStates.
        /// </summary>
        public void panelStates_card_2_show()
        {
            Log.Info("Sending event panelStates card_2_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_show")));
        }

        public void panelStates_card_2_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_2_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_show"));
            }
        }
        /// <summary>
        /// Sends card_2_hide to panelStates.
        /// </summary>
        public void panelStates_card_2_hide()
        {
            Log.Info("Sending event panelStates card_2_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_hide")));
        }

        public void panelStates_card_2_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_2_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_hide"));
            }
        }
        /// <summary>
        /// Sends card_2_empty to panelStates.
        /// </summary>
        public void panelStates_card_2_empty()
        {
            Log.Info("Sending event panelStates card_2_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_empty")));
        }

        public void panelStates_card_2_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_2_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_empty"));
            }
        }
        /// <summary>
        /// Sends rregular_hide with the doubled r exactly as written.
        /// </summary>
        public void panelStates_rregular_hide()
        {
            Log.Info("Sending event panelStates rregular_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_hide")));
        }

        public void panelStates_rregular_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates rregular_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_hide"));
            }
        }
        /// <summary>
        /// Sends rregular_idle, a different string from ui_rregular_idle, which carries the ui_
        /// prefix.
        /// </summary>
        public void panelStates_rregular_idle()
        {
            Log.Info("Sending event panelStates rregular_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_idle")));
        }

        public void panelStates_rregular_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates rregular_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_idle"));
            }
        }
        /// <summary>
        /// This one is spelled regular_empty with a single r, unlike rregular_hide and
        /// rregular_idle. Each must match its scene event on its own terms.
        /// </summary>
        public void panelStates_regular_empty()
        {
            Log.Info("Sending event panelStates regular_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_empty")));
        }

        public void panelStates_regular_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates regular_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_empty"));
            }
        }
        /// <summary>
        /// The card_0 methods come after the regular events. They use the same four suffixes as
        /// card_1 and card_2, in the order hide, show, idle, empty.
        /// </summary>
        public void panelStates_card_0_hide()
        {
            Log.Info("Sending event panelStates card_0_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_hide")));
        }

        public void panelStates_card_0_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_0_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_hide"));
            }
        }
        /// <summary>
        /// Sends card_0_show to panelStates.
        /// </summary>
        public void panelStates_card_0_show()
        {
            Log.Info("Sending event panelStates card_0_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_show")));
        }

        public void panelStates_card_0_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_0_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_show"));
            }
        }
        /// <summary>
        /// Sends card_0_idle to panelStates.
        /// </summary>
        public void panelStates_card_0_idle()
        {
            Log.Info("Sending event panelStates card_0_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_idle")));
        }

        public void panelStates_card_0_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_0_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_idle"));
            }
        }
        /// <summary>
        /// Sends card_0_empty to panelStates.
        /// </summary>
        public void panelStates_card_0_empty()
        {
            Log.Info("Sending event panelStates card_0_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_empty")));
        }

        /// <summary>
        /// Counterpart of panelStates_card_0_empty that takes the marshal flag, and the last
        /// panelStates method.
        /// </summary>
        public void panelStates_card_0_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates card_0_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_empty"));
            }
        }

        /// <summary>
        /// The indicator events go to indicatorStates, which contains the currencyAmount text.
        /// </summary>
        public void indicatorStates_indicator_regular_anim()
        {
            Log.Info("Sending event indicatorStates indicator_regular_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_regular_anim")));
        }

        /// <summary>
        /// Counterpart of indicatorStates_indicator_regular_anim that takes the marshal flag.
        /// </summary>
        public void indicatorStates_indicator_regular_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicatorStates indicator_regular_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_regular_anim")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_regular_anim"));
            }
        }
        /// <summary>
        /// Sends indicator_card_anim. indicator_regular_anim above and indicator_default below go
        /// to the same state machine.
        /// </summary>
        public void indicatorStates_indicator_card_anim()
        {
            Log.Info("Sending event indicatorStates indicator_card_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_card_anim")));
        }

        public void indicatorStates_indicator_card_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicatorStates indicator_card_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_card_anim")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_card_anim"));
            }
        }
        /// <summary>
        /// Sends indicator_default to indicatorStates.
        /// </summary>
        public void indicatorStates_indicator_default()
        {
            Log.Info("Sending event indicatorStates indicator_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")));
        }

        public void indicatorStates_indicator_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicatorStates indicator_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_default"));
            }
        }

        /// <summary>
        /// The timer background events go to timerBGStates, which contains both timerStates and
        /// coctailProgress. The transitions here switch between the two.
        /// </summary>
        public void timerBGStates_timer_to_progress()
        {
            Log.Info("Sending event timerBGStates timer_to_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_progress")));
        }

        /// <summary>
        /// Counterpart of timerBGStates_timer_to_progress that takes the marshal flag.
        /// </summary>
        public void timerBGStates_timer_to_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerBGStates timer_to_progress");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_progress")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_progress"));
            }
        }
        /// <summary>
        /// Sends timer_static. By name, progress_static is its counterpart for the progress branch.
        /// </summary>
        public void timerBGStates_timer_static()
        {
            Log.Info("Sending event timerBGStates timer_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }

        public void timerBGStates_timer_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }
        /// <summary>
        /// Sends progress_to_timer, the reverse by name of timer_to_progress.
        /// </summary>
        public void timerBGStates_progress_to_timer()
        {
            Log.Info("Sending event timerBGStates progress_to_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_to_timer")));
        }

        public void timerBGStates_progress_to_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerBGStates progress_to_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_to_timer")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_to_timer"));
            }
        }
        /// <summary>
        /// Sends progress_static to timerBGStates.
        /// </summary>
        public void timerBGStates_progress_static()
        {
            Log.Info("Sending event timerBGStates progress_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_static")));
        }

        public void timerBGStates_progress_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerBGStates progress_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_static")));
            }
            else
            {
                // Direct send on the caller's thread, with no log line, like every unmarshalled
                // branch.
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_static"));
            }
        }

        /// <summary>
        /// The timerStates events go to the node that holds timerTxt. Changing this state does not
        /// change the text itself.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        /// <summary>
        /// Counterpart of timerStates_last_day_timer that takes the marshal flag.
        /// </summary>
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        /// <summary>
        /// Sends default_timer. Together with last_day_timer, these are the only two timerStates
        /// events here.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// up2 is a separate event from up on the arrow button. Both names must exist in its state
        /// machine.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        /// <summary>
        /// Counterpart of arrowBtn_up2 that takes the marshal flag.
        /// </summary>
        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        /// <summary>
        /// Sends dis to arrowBtn. The string is the same as panelBtn's dis, but it goes to the
        /// arrow button's own state machine.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends up to arrowBtn. up2 above is a different string on the same machine.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Counterpart of arrowBtn_up that takes the marshal flag, and the last send method in the
        /// class.
        /// </summary>
        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event arrowBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        



        /// <summary>
        /// This is virtual so derived views can add behaviour, but an override must call this base
        /// version or subscribers to panelBtnClicked will never be notified.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            // The log line comes before the subscriber check, so the click is recorded even when
            // nobody is listening.
            Log.Info("panelBtnClicked");
            // The null check covers the case where nobody has subscribed. Raising an event with no
            // handlers would throw.
            if(panelBtnClicked!=null)
            {
                // Handlers run in subscription order on the thread that called this method. An
                // exception from one handler stops the later ones and propagates back to whatever
                // raised Clicked.
                panelBtnClicked();
            }
        }
        /// <summary>
        /// This follows the same contract as OnpanelBtnClicked. An override that skips the base
        /// call silences arrowBtnClicked.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            // Logged under its own name, so the two buttons can be told apart in the log.
            Log.Info("arrowBtnClicked");
            if(arrowBtnClicked!=null)
            {
                // Invokes the current subscriber list with no arguments. The view never subscribes
                // to its own events, so only outside or derived code reacts.
                arrowBtnClicked();
            }
        }

        /// <summary>
        /// Disposal only detaches the two click handlers this view attached itself. The child tree
        /// is left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Tracing first means the log shows the Dispose call even if a later step throws.
            Log.Trace("Dispose");
            
            // The null checks are needed because the constructor can throw partway through lookup,
            // leaving these fields unset when Dispose runs. Unhooking before base.Dispose drops
            // the buttons' references to this view.
            if(_panelBtn!=null) _panelBtn.Clicked -= OnpanelBtnClicked;
            // Each removal uses the same method group that was added in InitializeComponent, so it
            // detaches that exact handler from this instance.
            if(_arrowBtn!=null) _arrowBtn.Clicked -= OnarrowBtnClicked;

            
            // The base call comes last, after the handlers are gone, so no click can reach a
            // disposed view.
            base.Dispose(disposing);
		}
    }
}
