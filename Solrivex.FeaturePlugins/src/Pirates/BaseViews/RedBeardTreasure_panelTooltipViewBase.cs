/*
 * Wraps a loaded scene node as a tooltip view, finds three named nodes beneath it, and offers
 * methods that send string events to the state machines of two of those nodes. The constructor
 * copies the root's bounds, adds the root as a child, and then looks up the nodes. Because of that
 * order, the fields are set once construction returns. Each event has two entry points. The plain
 * one hands the send to ContextMarshaller.MarshalAsync. The _Sync one uses
 * ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly on the calling
 * thread.
 */
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    //
    // CLASS: RedBeardTreasure_panelTooltipViewBase
    //
    public class RedBeardTreasure_panelTooltipViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which is also the only child this class adds.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Receives the tooltip_hide, tooltip_show, hide, show and empty events, and is found by
        /// searching from the root.
        /// </summary>
        protected Node _halloweenTooltip;
        /// <summary>
        /// Receives the text_0 and text_1 events, and is found by searching from the tooltip node,
        /// not from the root.
        /// </summary>
        protected Node _halloweenTooltipStates;
        /// <summary>
        /// Found by searching from the states node and exposed to callers; no method here writes to
        /// it.
        /// </summary>
        protected ProgressBarNode _candyProgress;
    
        /// <summary>
        /// These accessors have no setters, so the exposed nodes can change only through the
        /// protected fields in a subclass.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node HalloweenTooltip { get { return _halloweenTooltip; } }
        public Node HalloweenTooltipStates { get { return _halloweenTooltipStates; } }
        public ProgressBarNode CandyProgress { get { return _candyProgress; } }
    
        /// <summary>
        /// Game and ContentManager are read from root inside the base call, so a null root fails
        /// there before any logging.
        /// </summary>
        public RedBeardTreasure_panelTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds once at construction; this code does not copy later changes
            // to them.
            BoundingRect = root.BoundingRect;
            // The root is added before the lookups, and the lookups below search from the root
            // rather than from this node.
            AddChild(root);
            // Throws ViewVerificationException on the first name it cannot find, so no instance is
            // returned with unresolved fields.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds a trace line and then runs the base initialization unchanged.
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
        /// Each search starts at the node the previous step found (root, then halloweenTooltip,
        /// then halloweenTooltipStates), so the steps rely on this order; a failed step throws and
        /// leaves the later fields unassigned.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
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
            // The lambda reads _halloweenTooltip when it runs, not when it is queued, so it uses
            // whatever the field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
        }
        
        public void halloweenTooltip_tooltip_hide_Sync(bool marshal=true)
        {
            // Defaults to true; false skips both the marshaller and the log line and sends the
            // event on the caller's thread.
            if( marshal )
            {
                Log.Info("Sending event halloweenTooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                // Direct, unlogged path; like the marshalled branches, it builds a new ParamEvent
                // for each call.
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
            // Follows the same pattern as tooltip_hide, but with the event string hide; the two
            // strings are separate events to the same state machine.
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
            // show and tooltip_show are separate strings, and nothing in this class links one to
            // the other.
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
            // empty is sent to the tooltip node, not to the states node.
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
            // text_0 and text_1 go to _halloweenTooltipStates, so they drive a different state
            // machine from the five tooltip events above.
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
        
        /// <summary>
        /// Mirrors text_1 apart from the event string; the _Sync variant below has the same two
        /// branches.
        /// </summary>
        public void halloweenTooltipStates_text_0()
        {
            Log.Info("Sending event halloweenTooltipStates text_0");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0")));
        }
        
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
        /// Static logger named after this class; as a static field it is set before the
        /// constructor's first trace call uses it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(
            "RedBeardTreasure_panelTooltipViewBase");
    }
}
