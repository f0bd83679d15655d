/*
 * Wraps a loaded scene node as a tooltip view and drives its state machines by event name. The
 * constructor copies the given root's bounding rectangle, adds the root as a child and resolves
 * four named descendants. It throws ViewVerificationException at the first one that is missing.
 * The public methods come in pairs, one pair per event: the plain form queues the send through
 * ContextMarshaller.MarshalAsync on Game, while the _Sync form uses ContextMarshaller.Marshal, or
 * with marshal set to false calls SendEvent directly. Two events go to the leftIndicatorPosition
 * node and thirteen go to the tooltipStates node.
 */
using Autofac;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Utils;

using Solrivex.Common;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHl_panelIndicatorTooltipViewBase : Node {
        /// <summary>
        /// These accessors return the fields set in InitializeComponent, which throws if any lookup
        /// comes back null. After construction they are therefore non-null unless a derived class
        /// reassigns the protected fields.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Node LeftIndicatorPosition { get { return _leftIndicatorPosition; } }
        public Node TooltipStates { get { return _tooltipStates; } }
        public MultilineBitmapTextNode MultilineText { get { return _multilineText; } }
        
        /// <summary>
        /// Game and ContentManager are taken from root, so the wrapper shares the root's game and
        /// content manager. BoundingRect is copied so the wrapper reports the same rectangle as the
        /// content it hosts. Root is added as a child before the lookups run. A missing node makes
        /// the constructor throw, so no partly resolved view is ever returned.
        /// </summary>
        public PuzzleHl_panelIndicatorTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {

            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
            
        }
        /// <summary>
        /// Only writes a trace line and defers to Node; all the fields this view relies on are
        /// already set by the constructor.
        /// </summary>
        protected override void OnInitialize()
        {

            Log.Trace("OnInitialize");
            base.OnInitialize();

        }

        /// <summary>
        /// Mirrors OnInitialize: it traces, then calls the base, and releases none of the resolved
        /// nodes itself.
        /// </summary>
        protected override void OnDeinitialize()
        {

            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();

        }

        /// <summary>
        /// These fields are protected so derived views can reach them. _root is the node passed to
        /// the constructor, and the others are found beneath it.
        /// </summary>
        protected Node _root;
        protected Node _tooltipPlaceholder;
        protected Node _leftIndicatorPosition;
        protected Node _tooltipStates;
        protected MultilineBitmapTextNode _multilineText;
        
        /// <summary>
        /// The lookups are chained. tooltipPlaceholder and leftIndicatorPosition are searched from
        /// root, tooltipStates only inside leftIndicatorPosition, and multilineText only inside
        /// tooltipStates. A tooltipStates node elsewhere in the scene is therefore not found and
        /// construction fails. The checks run in order, so the first missing node names its field
        /// in the exception message and later lookups never run.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _tooltipPlaceholder = _root.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _leftIndicatorPosition = _root.BfSearch<Node>("leftIndicatorPosition");
            if (_leftIndicatorPosition == null) throw new ViewVerificationException("Can not find field _leftIndicatorPosition");
            _tooltipStates = _leftIndicatorPosition.BfSearch<Node>("tooltipStates");
            if (_tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
            _multilineText = _tooltipStates.BfSearch<MultilineBitmapTextNode>("multilineText");
            if (_multilineText == null) throw new ViewVerificationException("Can not find field _multilineText");
        }
        /// <summary>
        /// Logs, then hands a lambda to MarshalAsync. The lambda captures this, so
        /// _leftIndicatorPosition is read when the lambda runs, not when it is queued. Each run
        /// builds a new ParamEvent&lt;string&gt; carrying the event name.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
            ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
        }

        /// <summary>
        /// marshal defaults to true, which routes the send through ContextMarshaller.Marshal with
        /// the same log line. Passing false calls SendEvent on the calling thread and writes no log
        /// line.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_collapse");
                ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
            }
            else
            {   
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
            }
        }
        /// <summary>
        /// Sends leftIndicator_default to the same leftIndicatorPosition state machine as the
        /// collapse pair, with the same async and sync forms.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default()
        {
            Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
            ContextMarshaller.MarshalAsync(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
        }

        public void leftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leftIndicatorPosition leftIndicator_default");
                ContextMarshaller.Marshal(Game, () => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
            }
            else
            {   
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
            }
        }
        /// <summary>
        /// From here on every pair targets _tooltipStates. The event names combine show or hide,
        /// game or left, and raiseBet, multiline or hurry. For example,
        /// tooltipStates_show_game_raiseBetTooltip sends the string show_game_raiseBetTooltip.
        /// </summary>
        public void tooltipStates_show_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
        }

        public void tooltipStates_show_game_raiseBetTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }
        /// <summary>
        /// Only sends the event; nothing here sets the text of MultilineText.
        /// </summary>
        public void tooltipStates_show_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")));
        }

        public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_multilineTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip"));
            }
        }
        public void tooltipStates_hide_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")));
        }

        public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip"));
            }
        }
        public void tooltipStates_hide_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip")));
        }

        public void tooltipStates_hide_game_raiseBetTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip"));
            }
        }
        /// <summary>
        /// The left variants use the same _tooltipStates state machine as the game variants; only
        /// the event string differs, e.g. show_left_hurryTooltip instead of show_game_hurryTooltip.
        /// </summary>
        public void tooltipStates_show_left_hurryTooltip()
        {
            Log.Info("Sending event tooltipStates show_left_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_hurryTooltip")));
        }

        public void tooltipStates_show_left_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_left_hurryTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_hurryTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_hurryTooltip"));
            }
        }
        public void tooltipStates_show_left_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_left_multilineTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_multilineTooltip")));
        }

        public void tooltipStates_show_left_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_left_multilineTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_multilineTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_multilineTooltip"));
            }
        }
        public void tooltipStates_show_game_hurryTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
        }

        public void tooltipStates_show_game_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_hurryTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_hurryTooltip"));
            }
        }
        /// <summary>
        /// As in every _Sync method, marshal set to false skips both ContextMarshaller and the Info
        /// log line.
        /// </summary>
        public void tooltipStates_hide_left_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_left_multilineTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_multilineTooltip")));
        }

        public void tooltipStates_hide_left_multilineTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_left_multilineTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_multilineTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_multilineTooltip"));
            }
        }
        public void tooltipStates_hide_left_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates hide_left_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_raiseBetTooltip")));
        }

        public void tooltipStates_hide_left_raiseBetTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_left_raiseBetTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_raiseBetTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_raiseBetTooltip"));
            }
        }
        public void tooltipStates_hide_left_hurryTooltip()
        {
            Log.Info("Sending event tooltipStates hide_left_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_hurryTooltip")));
        }

        public void tooltipStates_hide_left_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_left_hurryTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_hurryTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_hurryTooltip"));
            }
        }
        /// <summary>
        /// show_left_raiseBetTooltip pairs with hide_left_raiseBetTooltip above; each is a separate
        /// SendEvent call with its own ParamEvent instance.
        /// </summary>
        public void tooltipStates_show_left_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates show_left_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_raiseBetTooltip")));
        }

        public void tooltipStates_show_left_raiseBetTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_left_raiseBetTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_raiseBetTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_raiseBetTooltip"));
            }
        }
        public void tooltipStates_hide_game_hurryTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_hurryTooltip")));
        }

        public void tooltipStates_hide_game_hurryTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_hurryTooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_hurryTooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_hurryTooltip"));
            }
        }
        /// <summary>
        /// hide_tooltip is the only event here without a game or left part in its name. Like the
        /// others, it is just a string passed to SendEvent, so its effect depends on the state
        /// machine attached to tooltipStates.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {   
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }
        /// <summary>
        /// Although it is declared last, this static field is initialized before any instance
        /// exists, so the constructor's Trace call can use it. It is shared by every instance of
        /// this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHl_panelIndicatorTooltipViewBase");
    }
}
