/*
 * Wraps a loaded scene subtree as a view. The constructor adopts the given root node.
 * InitializeComponent then looks up named descendants and stores them in fields, throwing
 * ViewVerificationException at the first one it cannot find. The found nodes are exposed through
 * read-only properties. Each named event for the Modes, tooltip, timerBGStates, timerStates,
 * panelBtn, panelStates and arrowBtn nodes gets a pair of senders: one hands the send to
 * ContextMarshaller.MarshalAsync, and the other either uses ContextMarshaller.Marshal or sends
 * directly. Clicks on the two buttons are forwarded to the public panelBtnClicked and
 * arrowBtnClicked events, and Dispose detaches the internal click handlers that forward them.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    /// <summary>
    /// Derives from Pulse.Scene.Node and wraps the supplied subtree instead of replacing it. The
    /// root passed to the constructor becomes a child of this node, and every lookup and event
    /// sender in the class targets nodes inside that child.
    /// </summary>
    public class PuzzleHl_panel_oldViewBase:Pulse.Scene.Node
    {
        
        /// <summary>
        /// Holds the root passed to the constructor. Unlike the other fields it is never checked
        /// for null, because a null root already fails in the constructor header when root.Game is
        /// read, before this field can be assigned.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Returns the same node that the constructor added as a child, not this wrapper node
        /// itself.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// The first lookup target, found directly under _root by the name "Modes". It is in turn
        /// the search root for tooltipPlaceholder, holder, tooltip, timerBGStates, panelBtn and
        /// arrowBtn, and its StateMachine receives all of the Modes_* events below.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _modes;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }
        /// <summary>
        /// Found under _modes and only exposed through TooltipPlaceholder. No event sender in this
        /// class targets it, but its lookup still has to succeed or construction throws.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _tooltipPlaceholder;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node TooltipPlaceholder
        {
            get { return _tooltipPlaceholder; }
        }
        /// <summary>
        /// Like _tooltipPlaceholder, this node is only looked up and exposed. A missing "holder"
        /// node still aborts InitializeComponent.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _holder;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node Holder
        {
            get { return _holder; }
        }
        /// <summary>
        /// Found under _modes by the name "tooltip". Its StateMachine receives the three tooltip_*
        /// events, which never go to _tooltipPlaceholder.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _tooltip;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node Tooltip
        {
            get { return _tooltip; }
        }
        /// <summary>
        /// Found under _modes, and used as the search root for _timerStates, so "timerStates" has
        /// to lie inside this node and not merely somewhere under Modes.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _timerBGStates;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node TimerBGStates
        {
            get { return _timerBGStates; }
        }
        /// <summary>
        /// The middle link of the chain Modes, timerBGStates, timerStates, timerTxt. If any link is
        /// missing, the exception names the first missing field in that order.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _timerStates;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node TimerStates
        {
            get { return _timerStates; }
        }
        /// <summary>
        /// The end of the timer chain, found under _timerStates as a BitmapTextNode. No code in
        /// this class changes it; it is only exposed through TimerTxt.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.BitmapTextNode _timerTxt;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.BitmapTextNode TimerTxt
        {
            get { return _timerTxt; }
        }
        /// <summary>
        /// A ButtonNode whose Clicked event is wired to OnpanelBtnClicked. It is also the search
        /// root for panelStates, and its own StateMachine receives the dis and up events.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.ButtonNode _panelBtn;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.ButtonNode PanelBtn
        {
            get { return _panelBtn; }
        }
        /// <summary>
        /// Searched for inside _panelBtn, so it is part of the button's subtree. It serves as the
        /// search root for currencyAmount and has its own state machine for the panel_* events.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.Node _panelStates;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.Node PanelStates
        {
            get { return _panelStates; }
        }
        /// <summary>
        /// The end of the chain Modes, panelBtn, panelStates, currencyAmount. Like _timerTxt, it is
        /// exposed but never written by this class.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.BitmapTextNode _currencyAmount;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.BitmapTextNode CurrencyAmount
        {
            get { return _currencyAmount; }
        }
        /// <summary>
        /// The second button, found under _modes. Its Clicked event goes to OnarrowBtnClicked, and
        /// its StateMachine receives up2, dis and up.
        /// </summary>
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        protected Pulse.Scene.ButtonNode _arrowBtn;
        [Solrivex.Common.View.ViewField(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public Pulse.Scene.ButtonNode ArrowBtn
        {
            get { return _arrowBtn; }
        }
        /// <summary>
        /// Raised by OnpanelBtnClicked on each Clicked of _panelBtn. It carries no arguments, so
        /// subscribers learn only that a click happened.
        /// </summary>
        public event Action panelBtnClicked;
        /// <summary>
        /// Raised by OnarrowBtnClicked on each Clicked of _arrowBtn, with no arguments.
        /// </summary>
        public event Action arrowBtnClicked;
        /// <summary>
        /// The order of steps matters. The base constructor takes Game and ContentManager from
        /// root, the bounding rectangle is copied, root is added as a child, and only then are the
        /// named nodes looked up. If a lookup fails, the ViewVerificationException leaves the
        /// constructor after root has already been added as a child.
        /// </summary>
        public PuzzleHl_panel_oldViewBase(Pulse.Scene.Node root)
                    : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copied once here, so this wrapper takes the wrapped subtree's rectangle at
            // construction time; later changes to root.BoundingRect are not followed by this
            // assignment.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line before the base initialization. No view state is set up here,
        /// because all fields are already filled by the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
            
        }
                
        /// <summary>
        /// Traces before the base deinitialization runs, mirroring OnInitialize. The click handlers
        /// are not removed here but in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize ();
        }
        /// <summary>
        /// Finds each field by name with BfSearch, starting from the nearest parent already found
        /// rather than from _root each time. Each result is checked right after its lookup, so the
        /// exception message names the first field in this order that could not be found. Example:
        /// if "timerStates" is missing, _modes, _tooltipPlaceholder, _holder, _tooltip and
        /// _timerBGStates get assigned, the exception reads "Can not find field _timerStates", and
        /// _timerTxt, _panelBtn, _panelStates, _currencyAmount and _arrowBtn stay null.
        /// </summary>
        private void InitializeComponent (Pulse.Scene.Node root)
        {
            // Assigned before any lookup, so SceneRoot is already set even when a later lookup
            // throws.
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes"); 
            _tooltipPlaceholder = _modes.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipPlaceholder"); 
            _holder = _modes.BfSearch<Pulse.Scene.Node>("holder");
            if (_holder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holder"); 
            _tooltip = _modes.BfSearch<Pulse.Scene.Node>("tooltip");
            if (_tooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltip"); 
            _timerBGStates = _modes.BfSearch<Pulse.Scene.Node>("timerBGStates");
            if (_timerBGStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerBGStates"); 
            // Searched under _timerBGStates rather than _modes, which limits the match to that
            // subtree.
            _timerStates = _timerBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
            if (_timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates"); 
            _timerTxt = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerTxt"); 
            _panelBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
            if (_panelBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtn"); 
            // Searched inside the button, so a "panelStates" node elsewhere under Modes would not
            // be found here.
            _panelStates = _panelBtn.BfSearch<Pulse.Scene.Node>("panelStates");
            if (_panelStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelStates"); 
            _currencyAmount = _panelStates.BfSearch<Pulse.Scene.BitmapTextNode>("currencyAmount");
            if (_currencyAmount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _currencyAmount"); 
            _arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _arrowBtn"); 
            // The handlers are attached only after every lookup has succeeded, so a view that
            // failed verification has no click subscriptions. Dispose removes exactly these two
            // handlers.
            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
            

        }
        
        /// <summary>
        /// Static, so it is shared by every instance and created before it is first used in the
        /// constructor. Lifecycle steps log at Trace level; event sends and clicks log at Info
        /// level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panel_oldViewBase");
        #region ModesEvents
        #region Modes_hide
        /// <summary>
        /// Sets the pattern for every sender without the _Sync suffix. It logs, then passes Game
        /// and a lambda to ContextMarshaller.MarshalAsync. The lambda sends a new
        /// ParamEvent&lt;string&gt; carrying the event name to the node's StateMachine. The lambda
        /// reads _modes when it runs, not when this method is called, and any value MarshalAsync
        /// returns is discarded.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
            );
        }
        /// <summary>
        /// Sets the pattern for every _Sync sender. With marshal true, the default, it logs and
        /// runs the same send through ContextMarshaller.Marshal. With marshal false it calls
        /// SendEvent directly and writes no log line. Example: Modes_hide_Sync(false) sends "hide"
        /// to _modes.StateMachine before returning, with no ContextMarshaller involvement.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
            }
            else
            {
                // A direct call: the state machine is used on whichever thread invokes this
                // method.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion
        #region Modes_minimize_bonus
        /// <summary>
        /// The method name is the node prefix followed by the exact event string, here
        /// "minimize_bonus". The string is passed as it is, and nothing here checks that the state
        /// machine knows it.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"))
            );
        }
        /// <summary>
        /// Same choice between Marshal and a direct send as Modes_hide_Sync, for "minimize_bonus".
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }
        #endregion
        #region Modes_minimize
        /// <summary>
        /// Sends "minimize" to the same Modes state machine as the other Modes_* senders. Several
        /// senders in a row reach it in the order they are queued or called.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"))
            );
        }
        /// <summary>
        /// With marshal false this sends "minimize" immediately and logs nothing, unlike the
        /// asynchronous Modes_minimize.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
        #endregion
        #region Modes_minimize_to_minimize_bonus
        /// <summary>
        /// Sends the single string "minimize_to_minimize_bonus". It does not call the minimize and
        /// minimize_bonus senders, so it is one event, not two.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"))
            );
        }
        /// <summary>
        /// The synchronous counterpart for "minimize_to_minimize_bonus", with the same marshal
        /// switch.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }
        #endregion
        #region Modes_maximize
        /// <summary>
        /// Sends "maximize" to _modes.StateMachine through MarshalAsync.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
        #endregion
        #region Modes_maximize_bonus
        /// <summary>
        /// Sends "maximize_bonus"; it is a separate string from "maximize", and neither sender
        /// calls the other.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }
        #endregion
        #region Modes_minimize_bonus_to_minimize
        /// <summary>
        /// The reverse of Modes_minimize_to_minimize_bonus, again sent as one event string.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }
        #endregion
        #region Modes_default
        /// <summary>
        /// Sends "default" to the Modes state machine; the timerStates and panelStates machines
        /// have their own default_timer and panel_default strings.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () =>
            _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))
            );
        }
        /// <summary>
        /// With marshal true, logs and sends through ContextMarshaller.Marshal; with false, sends
        /// "default" directly and silently.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion
        #endregion
        #region tooltipEvents
        #region tooltip_show_game_hurryTooltip
        /// <summary>
        /// The tooltip senders target _tooltip, not _tooltipPlaceholder. All three strings go to
        /// that one state machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void tooltip_show_game_hurryTooltip()
        {
            Log.Info("Sending event tooltip show_game_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () =>
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void tooltip_show_game_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_hurryTooltip");
                ContextMarshaller.Marshal(Game, () =>
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"))
                );
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"));
            }
        }
        #endregion
        #region tooltip_show_game_keepSpinningTooltip
        /// <summary>
        /// Sends "show_game_keepSpinningTooltip" to the tooltip state machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void tooltip_show_game_keepSpinningTooltip()
        {
            Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
            ContextMarshaller.MarshalAsync(Game, () =>
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void tooltip_show_game_keepSpinningTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_keepSpinningTooltip");
                ContextMarshaller.Marshal(Game, () =>
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"))
                );
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepSpinningTooltip"));
            }
        }
        #endregion
        #region tooltip_hide_Tooltip
        /// <summary>
        /// Sends "hide_Tooltip". Note the capital T; the string is passed exactly as written.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void tooltip_hide_Tooltip()
        {
            Log.Info("Sending event tooltip hide_Tooltip");
            ContextMarshaller.MarshalAsync(Game, () =>
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"))
            );
        }
        /// <summary>
        /// With marshal false, the tooltip's state machine receives "hide_Tooltip" before this
        /// method returns.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void tooltip_hide_Tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");
                ContextMarshaller.Marshal(Game, () =>
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"))
                );
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
            }
        }
        #endregion
        #endregion
        #region timerBGStatesEvents
        #region timerBGStates_timer_hide
        /// <summary>
        /// The four timerBGStates senders (timer_hide, timer_static_hide, timer_show, timer_static)
        /// send only to _timerBGStates.StateMachine. The nested _timerStates has its own senders
        /// further down.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_hide()
        {
            Log.Info("Sending event timerBGStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_hide");
                ContextMarshaller.Marshal(Game, () =>
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"))
                );
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }
        #endregion
        #region timerBGStates_timer_static_hide
        /// <summary>
        /// Sends "timer_static_hide", which is a separate string from both "timer_static" and
        /// "timer_hide".
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_static_hide()
        {
            Log.Info("Sending event timerBGStates timer_static_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static_hide");
                ContextMarshaller.Marshal(Game, () =>
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"))
                );
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
            }
        }
        #endregion
        #region timerBGStates_timer_show
        /// <summary>
        /// Sends "timer_show" to the timer background state machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_show()
        {
            Log.Info("Sending event timerBGStates timer_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_show");
                ContextMarshaller.Marshal(Game, () =>
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"))
                );
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }
        #endregion
        #region timerBGStates_timer_static
        /// <summary>
        /// Sends "timer_static" to the timer background state machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_static()
        {
            Log.Info("Sending event timerBGStates timer_static");
            ContextMarshaller.MarshalAsync(Game, () =>
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerBGStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");
                ContextMarshaller.Marshal(Game, () =>
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"))
                );
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }
        #endregion
        #endregion
        #region timerStatesEvents
        #region timerStates_last_day_timer
        /// <summary>
        /// Sends "last_day_timer" to _timerStates.StateMachine, which is a separate node from
        /// _timerBGStates even though it was found inside it.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () =>
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () =>
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))
                );
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        #endregion
        #region timerStates_default_timer
        /// <summary>
        /// Sends "default_timer" to the same timerStates machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () =>
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () =>
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))
                );
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        #endregion
        #endregion
        #region panelBtnEvents
        #region panelBtn_dis
        /// <summary>
        /// Both buttons have senders for the strings "dis" and "up", but each sender targets only
        /// its own button's StateMachine. Calling panelBtn_dis leaves _arrowBtn untouched.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
            _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
            );
        }
        /// <summary>
        /// With marshal false this sends "dis" directly to _panelBtn.StateMachine and logs nothing.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
                );
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        #endregion
        #region panelBtn_up
        /// <summary>
        /// Sends "up" to the panel button only; arrowBtn_up is the matching sender for the other
        /// button.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");
                ContextMarshaller.Marshal(Game, () =>
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
                );
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #endregion
        #region panelStatesEvents
        #region panelStates_panel_anim
        /// <summary>
        /// The panel_* strings go to _panelStates.StateMachine, not to the _panelBtn machine that
        /// receives dis and up, even though _panelStates lies inside the button.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelStates_panel_anim()
        {
            Log.Info("Sending event panelStates panel_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelStates_panel_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_anim");
                ContextMarshaller.Marshal(Game, () =>
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim"))
                );
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_anim"));
            }
        }
        #endregion
        #region panelStates_panel_static
        /// <summary>
        /// Sends "panel_static" to the panelStates machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelStates_panel_static()
        {
            Log.Info("Sending event panelStates panel_static");
            ContextMarshaller.MarshalAsync(Game, () =>
            _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelStates_panel_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_static");
                ContextMarshaller.Marshal(Game, () =>
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static"))
                );
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_static"));
            }
        }
        #endregion
        #region panelStates_panel_default
        /// <summary>
        /// Sends "panel_default" to the panelStates machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelStates_panel_default()
        {
            Log.Info("Sending event panelStates panel_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void panelStates_panel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates panel_default");
                ContextMarshaller.Marshal(Game, () =>
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default"))
                );
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_default"));
            }
        }
        #endregion
        #endregion
        #region arrowBtnEvents
        #region arrowBtn_up2
        /// <summary>
        /// Sends "up2", a string only this button has a sender for; panelBtn has no up2
        /// counterpart.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () =>
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game, () =>
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))
                );
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        #endregion
        #region arrowBtn_dis
        /// <summary>
        /// Sends "dis" to _arrowBtn.StateMachine, not to the panel button.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
            );
        }
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
                );
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        #endregion
        #region arrowBtn_up
        /// <summary>
        /// Sends "up" to the arrow button's state machine.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
        }
        /// <summary>
        /// With marshal false, the arrow button receives "up" immediately and no log line is
        /// written.
        /// </summary>
        [Solrivex.Common.View.ViewMethod(Solrivex.Common.View.ViewFieldBehaviour.Dont)]
        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game, () =>
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
                );
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Runs for each Clicked of _panelBtn. It logs every click even when nobody is subscribed,
        /// and raises panelBtnClicked only when at least one handler is attached, since invoking a
        /// null delegate would throw NullReferenceException. Because it is protected virtual, an
        /// override that does not call this base method drops both the log line and the public
        /// event.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            Log.Info("panelBtnClicked");
            if (panelBtnClicked != null)
            {
                
                panelBtnClicked();
                
            }
        }
        /// <summary>
        /// The same behaviour for _arrowBtn: log each click, then raise arrowBtnClicked only when
        /// it has subscribers.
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
        /// Removes the two handlers added at the end of InitializeComponent, then runs the base
        /// disposal. The null checks cover a view whose lookups failed before _panelBtn or
        /// _arrowBtn was assigned. Handlers attached to panelBtnClicked and arrowBtnClicked are not
        /// cleared here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_panelBtn !=null) _panelBtn.Clicked -= OnpanelBtnClicked;
            if (_arrowBtn !=null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            base.Dispose(disposing);
        }
    }
}
