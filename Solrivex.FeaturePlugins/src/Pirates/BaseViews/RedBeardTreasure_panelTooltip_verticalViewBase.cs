/*
 * Wraps a scene node that must be a ScreenAlignmentNode as a vertical tooltip view, finds three
 * named nodes under it, and sends string events to the state machines of two of them. The
 * constructor copies the root's bounds, adds the root as a child, then casts it and looks up the
 * nodes in a fixed order. Each event has two methods. One hands the send to
 * ContextMarshaller.MarshalAsync. The _Sync one goes through ContextMarshaller.Marshal, or sends
 * directly and without logging when marshal is false.
 */
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    //
    // CLASS: RedBeardTreasure_panelTooltip_verticalViewBase
    //
    public class RedBeardTreasure_panelTooltip_verticalViewBase : Node
    {
        /// <summary>
        /// Typed as ScreenAlignmentNode and set by casting the constructor argument.
        /// </summary>
        protected ScreenAlignmentNode _root;
        protected Node _halloweenTooltip;
        protected Node _halloweenTooltipStates;
        protected ProgressBarNode _candyProgress;
    
        /// <summary>
        /// Returns the cast type, so callers get ScreenAlignmentNode members without casting
        /// themselves.
        /// </summary>
        public ScreenAlignmentNode SceneRoot { get { return _root; } }
        /// <summary>
        /// Exposes the nodes the constructor found; no setters, so only a subclass can replace
        /// them.
        /// </summary>
        public Node HalloweenTooltip { get { return _halloweenTooltip; } }
        public Node HalloweenTooltipStates { get { return _halloweenTooltipStates; } }
        public ProgressBarNode CandyProgress { get { return _candyProgress; } }
    
        /// <summary>
        /// Accepts any Node, but only a ScreenAlignmentNode gets through InitializeComponent.
        /// </summary>
        public RedBeardTreasure_panelTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounds once; this code does not follow later changes to them.
            BoundingRect = root.BoundingRect;
            // Runs before the cast, so a root of the wrong type has already been added as a child
            // when the cast throws.
            AddChild(root);
            // Throws InvalidCastException for a root that is not a ScreenAlignmentNode, and
            // ViewVerificationException for the first name it cannot find.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only adds a trace line before the base initialization.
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
        /// The cast comes first; after it, each search starts at the node found before it, so the
        /// chain root, halloweenTooltip, halloweenTooltipStates, candyProgress has to stay in this
        /// order.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;
            _halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
            if (_halloweenTooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");
            _halloweenTooltipStates = _halloweenTooltip.BfSearch<Node>("halloweenTooltipStates");
            if (_halloweenTooltipStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltipStates");
            _candyProgress = _halloweenTooltipStates.BfSearch<ProgressBarNode>("candyProgress");
            if (_candyProgress == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _candyProgress");
        }
        
        //
        // ANIMATOR EVENT HANDLERS
        //

        public void halloweenTooltip_tooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip tooltip_hide");
            // The lambda captures this and reads _halloweenTooltip when the marshaller runs it.
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
        }
        
        public void halloweenTooltip_tooltip_hide_Sync(bool marshal=true)
        {
            // The default is true; false bypasses the marshaller and the log line and calls
            // SendEvent on the current thread.
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                // Unlogged path; a new ParamEvent is created for every call here as well.
                _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide"));
            }
        }
        
        public void halloweenTooltip_tooltip_show()
        {
            Log.Info("Sending event halloweenTooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
        }
        
        public void halloweenTooltip_tooltip_show_Sync(bool marshal=true)
        {
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show"));
            }
        }
        
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");
            // Same shape as tooltip_hide with the string hide; the two are different events to one
            // state machine.
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        public void halloweenTooltip_hide_Sync(bool marshal=true)
        {
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltip hide");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        
        public void halloweenTooltip_show()
        {
            Log.Info("Sending event halloweenTooltip show");
            // show is a separate string from tooltip_show, and this class treats the two
            // independently.
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        
        public void halloweenTooltip_show_Sync(bool marshal=true)
        {
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltip show");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        
        public void halloweenTooltip_empty()
        {
            Log.Info("Sending event halloweenTooltip empty");
            // empty goes to the tooltip node, not to the states node.
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        
        public void halloweenTooltip_empty_Sync(bool marshal=true)
        {
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltip empty");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        
        
        public void halloweenTooltipStates_text_1()
        {
            Log.Info("Sending event halloweenTooltipStates text_1");
            // text_1 and text_0 target _halloweenTooltipStates, which is found under the tooltip,
            // so they drive a different state machine from the events above.
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
        }
        
        public void halloweenTooltipStates_text_1_Sync(bool marshal=true)
        {
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltipStates text_1");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
            }
        }
        
        public void halloweenTooltipStates_text_0()
        {
            Log.Info("Sending event halloweenTooltipStates text_0");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0")));
        }
        
        /// <summary>
        /// Like the other _Sync methods, logs only when it marshals.
        /// </summary>
        public void halloweenTooltipStates_text_0_Sync(bool marshal=true)
        {
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltipStates text_0");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0")));
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
            }
        }
        
        /// <summary>
        /// Static logger named after this class; it is set before the constructor's first trace
        /// call reads it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(
            "RedBeardTreasure_panelTooltip_verticalViewBase");
    }
}
