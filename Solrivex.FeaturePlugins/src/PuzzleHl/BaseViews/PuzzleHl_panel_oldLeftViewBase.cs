/*
 * Wraps a loaded scene subtree as a side panel view, giving it typed access to thirteen named
 * parts and turning named state machine events into methods. The constructor adopts the given
 * root, copies its bounds, resolves each part by breadth-first search in a fixed nesting, and
 * subscribes to the Clicked events of the two buttons; after that, methods only read the fields.
 * Each event has a queued form and a Sync form, and both send a new ParamEvent<string> with a
 * fixed name to the StateMachine of one of eight parts. Clicks flow the other way: a button's
 * Clicked reaches a protected virtual handler, which logs and raises a public event. Dispose
 * detaches those two handlers before base disposal.
 */
#pragma warning disable 1591
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    /// <summary>
    /// Wraps a scene subtree for the side panel: the constructor adopts the given root as its only
    /// child, resolves every named part below it and throws ViewVerificationException on the first
    /// one missing, so a constructed instance always has all thirteen fields set.
    /// </summary>
    public class PuzzleHl_panel_oldLeftViewBase : Node
    {
        /// <summary>
        /// One logger for the class, shared by every instance, so trace and info entries from
        /// several panels land under the same fixed category name and cannot be told apart by
        /// instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panel_oldLeftViewBase");

        /// <summary>
        /// Set only by the lookup that the constructor runs, and never reassigned afterwards.
        /// Subclasses can read these protected fields directly, and the public properties below
        /// return the same references.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Top of the searched chain: Modes is found beneath this node and every remaining part
        /// beneath Modes, while this node's own state machine receives the indicator events.
        /// </summary>
        protected Node _contestController;
        protected Node _modes;
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// holder has no event methods here; it is only checked at construction and handed out
        /// through Holder.
        /// </summary>
        protected Node _holder;
        protected Node _tooltip;
        protected Node _timerBGStates;
        protected Node _timerStates;
        /// <summary>
        /// No method in this class writes the timer text; callers reach it through TimerTxt, while
        /// the timerStates and timerBGStates events act on the nodes above it.
        /// </summary>
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _panelBtn;
        protected Node _panelStates;
        /// <summary>
        /// Like the timer text, the amount is only exposed here and never set by this class; it
        /// lives under panelStates, whose events are sent by the panelStates methods.
        /// </summary>
        protected BitmapTextNode _currencyAmount;
        protected ButtonNode _arrowBtn;
        /// <summary>
        /// Plain getters over the fields, with no lookup at call time; after a construction that
        /// returned normally, none of them returns null, since every field was checked and root was
        /// already dereferenced.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node ContestController { get { return _contestController; } }
        public Node Modes { get { return _modes; } }
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Node Holder { get { return _holder; } }
        public Node Tooltip { get { return _tooltip; } }
        public Node TimerBGStates { get { return _timerBGStates; } }
        public Node TimerStates { get { return _timerStates; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ButtonNode PanelBtn { get { return _panelBtn; } }
        public Node PanelStates { get { return _panelStates; } }
        public BitmapTextNode CurrencyAmount { get { return _currencyAmount; } }
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }

        /// <summary>
        /// Listeners are invoked synchronously inside the button's Clicked handler, on the thread
        /// that raises it; this class does not move the click onto the game context as it does for
        /// outgoing events.
        /// </summary>
        public event Action panelBtnClicked;

        /// <summary>
        /// Carries no arguments, so a listener that wants to tell panel clicks from arrow clicks
        /// must attach a separate handler to each event.
        /// </summary>
        public event Action arrowBtnClicked;

        /// <summary>
        /// The root must not be null, since its Game and ContentManager are read before the base
        /// constructor runs. Bounds are copied from the root before it is attached, so this node
        /// takes the same rectangle as the scene it wraps.
        /// </summary>
        public PuzzleHl_panel_oldLeftViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Logged first, so the entry appears even when the lookup that follows throws
            // ViewVerificationException.
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // After this call, root is the only child this class adds. Its Game and ContentManager
            // were already passed to the base constructor, so the wrapper and the subtree share
            // them.
            AddChild(root);
            // Lookup runs after AddChild, so the search works on the subtree as attached. Any
            // exception here leaves a partly built node whose root is already a child and whose
            // button handlers are not yet subscribed.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry; keep the base call, or the initialization that Node performs in
        /// its own OnInitialize would be skipped.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize with a trace entry and then the base call. Button handlers are
        /// detached in Dispose, not here, so a deinitialized view still forwards clicks until it is
        /// disposed.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each search starts from the part found just before it, not from the root, so the
        /// expected nesting is fixed: contestController holds Modes; Modes holds
        /// tooltipPlaceholder, holder, tooltip, timerBGStates, panelBtn and arrowBtn; timerBGStates
        /// holds timerStates, which holds timerTxt; panelBtn holds panelStates, which holds
        /// currencyAmount. Moving a node elsewhere in the scene makes verification fail even if the
        /// name is unchanged. BfSearch is breadth first, so if a name occurs twice below a start
        /// node, the shallower match is taken.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _contestController = _root.BfSearch<Node>("contestController");
            if (_contestController == null) throw new ViewVerificationException("Can not find field _contestController");
            _modes = _contestController.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _holder = _modes.BfSearch<Node>("holder");
            if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _timerBGStates = _modes.BfSearch<Node>("timerBGStates");
            if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
            _timerStates = _timerBGStates.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");
            _currencyAmount = _panelStates.BfSearch<BitmapTextNode>("currencyAmount");
            if (_currencyAmount == null) throw new ViewVerificationException("Can not find field _currencyAmount");
            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        /// <summary>
        /// The plain form queues the event through ContextMarshaller.MarshalAsync and returns
        /// without waiting, so the state machine may not have changed when the call returns. Every
        /// event method below follows this same pattern with its own target part and event name.
        /// </summary>
        public void contestController_show_indicator_contests()
        {
            // Logged when the event is queued, not when it is delivered, so the log follows the
            // order of calls rather than the order in which the state machine reacts.
            Log.Info("Sending event contestController show_indicator_contests");
            // The lambda reads _contestController when it runs on the game context. Because the
            // field is never reassigned after construction, this is the node resolved at
            // construction; a fresh ParamEvent is built on every send.
            ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
        }

        /// <summary>
        /// The Sync form with marshal true uses ContextMarshaller.Marshal, which runs the send on
        /// the game's context before returning. With marshal false the event is sent directly on
        /// the calling thread and nothing is logged, so pass false only when already on that
        /// context. All Sync methods below share this contract.
        /// </summary>
        public void contestController_show_indicator_contests_Sync(bool marshal = true)
        {
            // Example: calling contestController_show_indicator_contests_Sync() takes the default
            // true, so it writes the log entry and waits for Marshal; calling it with false skips
            // both the log entry and the context switch.
            if (marshal)
            {
                Log.Info("Sending event contestController show_indicator_contests");
                ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
            }
            else
            {
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests"));
            }
        }

        /// <summary>
        /// The four indicator events (show_indicator_contests, hide_indicator_contests,
        /// stetic_hide_indicator and default_indocator_contests) go to contestController's own
        /// machine, which belongs to a different node from Modes below it.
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
            {
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests"));
            }
        }

        /// <summary>
        /// stetic_hide_indicator is a separate string beside hide_indicator_contests. Which state
        /// each one leads to is defined by the scene; this method only delivers the name.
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
            {
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator"));
            }
        }

        /// <summary>
        /// The event name string must match the state machine's event exactly, spelling included;
        /// renaming it here without changing the scene's state machine leaves the event unmatched.
        /// </summary>
        public void contestController_default_indocator_contests()
        {
            Log.Info("Sending event contestController default_indocator_contests");
            ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
        }

        public void contestController_default_indocator_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contestController default_indocator_contests");
                ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
            }
            else
            {
                _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests"));
            }
        }

        /// <summary>
        /// The Modes events all go to the one state machine that holds the tooltip, timer and both
        /// buttons, so hiding or minimizing Modes acts on all of them at once.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Use this form when a later step must see Modes in its new state, because the queued form
        /// may not have sent the event yet when it returns.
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
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// minimize_bonus and minimize are different strings sent to the same Modes machine.
        /// Whether one is accepted from the other's state depends on the scene's transitions; this
        /// class checks no result and tracks no current state.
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
        /// The *_to_* events sit beside the direct ones, and the caller picks which string to send.
        /// For example, a caller in the minimize state can send minimize_to_minimize_bonus instead
        /// of minimize_bonus; which one the scene expects is not decided here.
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
        /// maximize and maximize_bonus pair with the two minimize events. Nothing in this class
        /// checks whether Modes is currently minimized before sending either one.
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
        /// Sends the bare name default to the Modes machine only; contestController's matching
        /// event uses its own string, default_indocator_contests, and is not sent by this method.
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
        /// The tooltip events target the tooltip node, not tooltipPlaceholder; the placeholder is
        /// only resolved and exposed.
        /// </summary>
        public void tooltip_show_game_hurryTooltip()
        {
            Log.Info("Sending event tooltip show_game_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
        }

        public void tooltip_show_game_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_hurryTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"));
            }
        }

        /// <summary>
        /// Each show_game_* event names one tooltip. What happens when a second show arrives while
        /// one is visible is left entirely to the tooltip's state machine, since this class keeps
        /// no record of it.
        /// </summary>
        public void tooltip_show_game_keepSpinningTooltip()
        {
            Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
        }

        public void tooltip_show_game_keepSpinningTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"));
            }
        }

        /// <summary>
        /// hide_Tooltip is the single hide event for the tooltip node, whichever show event came
        /// before; the capital T is part of the event name the scene must match.
        /// </summary>
        public void tooltip_hide_Tooltip()
        {
            Log.Info("Sending event tooltip hide_Tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
        }

        public void tooltip_hide_Tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
            }
        }

        /// <summary>
        /// timerBGStates and timerStates have separate state machines. The timer_* events here
        /// change only the outer background, and the timer style is chosen by the timerStates
        /// events below.
        /// </summary>
        public void timerBGStates_timer_hide()
        {
            Log.Info("Sending event timerBGStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        public void timerBGStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_hide");
                ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }

        /// <summary>
        /// timer_static_hide and timer_hide are separate strings, as are timer_static and
        /// timer_show. A caller must send the variant the scene defines, because no mapping between
        /// them is made here.
        /// </summary>
        public void timerBGStates_timer_static_hide()
        {
            Log.Info("Sending event timerBGStates timer_static_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
        }

        public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static_hide");
                ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
            }
        }

        public void timerBGStates_timer_show()
        {
            Log.Info("Sending event timerBGStates timer_show");
            ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }

        public void timerBGStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_show");
                ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }

        public void timerBGStates_timer_static()
        {
            Log.Info("Sending event timerBGStates timer_static");
            ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }

        public void timerBGStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");
                ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }

        /// <summary>
        /// last_day_timer and default_timer are the only events this class sends to timerStates.
        /// The timerBGStates methods send nothing to this machine, so a timer style chosen here is
        /// not resent when the background changes.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// Events on panelBtn go to the button's own state machine; panelStates, which holds the
        /// currency amount, is driven separately by the panelStates methods.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sending dis leaves the Clicked subscription in place, and this class does not filter
        /// clicks by button state; whether a disabled button still raises Clicked is up to
        /// ButtonNode.
        /// </summary>
        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");
                ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");
                ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// These target a plain Node found under panelBtn, not the button itself, so the panel_*
        /// names only need to exist on that inner machine.
        /// </summary>
        public void panelStates_panel_anim()
        {
            Log.Info("Sending event panelStates panel_anim");
            ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim")));
        }

        public void panelStates_panel_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_anim");
                ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim"));
            }
        }

        public void panelStates_panel_static()
        {
            Log.Info("Sending event panelStates panel_static");
            ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static")));
        }

        public void panelStates_panel_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_static");
                ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static"));
            }
        }

        public void panelStates_panel_default()
        {
            Log.Info("Sending event panelStates panel_default");
            ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
        }

        public void panelStates_panel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_default");
                ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
            }
        }

        /// <summary>
        /// arrowBtn takes both up and up2 as distinct events; they are separate strings and map to
        /// whatever states the scene defines for each.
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
        /// arrowBtn uses the same dis and up names as panelBtn, but they go to a different
        /// ButtonNode; sending dis here sends nothing to panelBtn.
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
        /// Raised from the button's Clicked event subscribed during lookup. Overrides that skip the
        /// base call stop panelBtnClicked from reaching listeners. The null check means a click
        /// with no subscribers is only logged.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            Log.Info("panelBtnClicked");
            if (panelBtnClicked != null)
            {
                // Listeners run synchronously here, inside the button's Clicked callback, and an
                // exception from a listener is not caught but propagates back into that callback.
                panelBtnClicked();
            }
        }

        /// <summary>
        /// Same rule as the panel button: the event fires only through this method, and the null
        /// check makes a click with no listeners just a log entry.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            if (arrowBtnClicked != null)
            {
                // As with the panel button, listener exceptions are not caught here and return to
                // whatever raised the arrow button's Clicked.
                arrowBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are removed before base disposal so a disposed view gets no more click
        /// callbacks. The null checks cover a construction that threw before these buttons were
        /// resolved.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Logged before the handlers are detached, so the entry appears even if base disposal
            // throws.
            Log.Trace("Dispose");
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            // Runs last with the caller's disposing flag passed through unchanged, after both
            // click handlers are removed.
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
