/*
 * Wraps a prebuilt scene node as a view. The constructor takes a root node, adopts its Game,
 * ContentManager and BoundingRect, and attaches it as a child. It then resolves five named
 * descendants and throws ViewVerificationException if any of them is absent. "Modes" is looked up
 * under the root, and every other node is looked up under "Modes", so the layout must nest them
 * that way. Callers drive the scene by sending named string events to the state machines of the
 * Modes and blackout nodes. Each event has a fire-and-forget method and a _Sync method.
 */
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
    
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews 
{
    public class ChristmasMagic_panelPackCollectViewBase : Pulse.Scene.Node
    {
	    /// <summary>
	    /// InitializeComponent sets each of these once, during construction. The read-only
	    /// properties below expose the same references, and subclasses can use the protected fields
	    /// directly.
	    /// </summary>
	    protected Pulse.Scene.Node _root;
	    protected Pulse.Scene.Node _modes;
	    protected Pulse.Scene.Node _snowflakeHolder;
	    protected Pulse.Scene.BitmapTextNode _amount_piggy;
	    protected Pulse.Scene.BitmapTextNode _amount;
	    protected Pulse.Scene.Node _blackout;


        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node Modes => _modes;
        public Pulse.Scene.Node SnowflakeHolder => _snowflakeHolder;
        public Pulse.Scene.BitmapTextNode Amount_piggy => _amount_piggy;
        public Pulse.Scene.BitmapTextNode Amount => _amount;
        public Pulse.Scene.Node Blackout => _blackout;

        /// <summary>
        /// One logger is shared by every instance of this class. Trace marks lifecycle steps and
        /// Info marks each marshalled event send.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagic_panelPackCollectViewBase>();

        /// <summary>
        /// A null root fails with NullReferenceException in the base call, before the body runs.
        /// AddChild runs before InitializeComponent, so when a lookup throws, root is already
        /// attached to this half-built node.
        /// </summary>
        public ChristmasMagic_panelPackCollectViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {            
            Log.Trace("Constructor");            
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);            
        }

        /// <summary>
        /// Adds only a trace line; all initialization behavior comes from the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it traces and defers to the base.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup is checked right away, so the first missing name stops the chain and the
        /// later fields stay null. The message names the field, not the scene name. For example, a
        /// layout with "Modes" but no "snowflakeHolder" throws "Can not find field
        /// _snowflakeHolder", and _amount_piggy, _amount and _blackout are never assigned.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Pulse.Scene.Node>("snowflakeHolder");
			if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _amount_piggy = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("amount_piggy");
			if (_amount_piggy == null) throw new ViewVerificationException("Can not find field _amount_piggy");
            _amount = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
			if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Logs, then passes a lambda that sends "indicator" to ContextMarshaller.MarshalAsync with
        /// this view's Game. Whatever MarshalAsync returns is discarded, so the caller gets no
        /// signal of when or whether the event reached _modes.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal with Game. With
        /// false, the event is sent to _modes on the calling thread and nothing is logged. Every
        /// _Sync method below follows this same split.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes indicator");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }

        /// <summary>
        /// Same shape as Modes_indicator, with the event "anim".
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Sends "anim_piggy" to _modes. In this view the piggy events sit alongside the
        /// _amount_piggy text node.
        /// </summary>
        public void Modes_anim_piggy()
        {
            Log.Info("Sending event Modes anim_piggy");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
        }

        public void Modes_anim_piggy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim_piggy");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
            }
        }

        /// <summary>
        /// Sends "indicator_piggy" to _modes through MarshalAsync. The result is discarded, as in
        /// Modes_indicator.
        /// </summary>
        public void Modes_indicator_piggy()
        {
            Log.Info("Sending event Modes indicator_piggy");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
        }

        public void Modes_indicator_piggy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes indicator_piggy");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
            }
        }

        /// <summary>
        /// Sends "empty" to the same _modes state machine as the other Modes events.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Targets _blackout's own state machine rather than _modes, even though the blackout node
        /// is found inside Modes.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }

        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        /// <summary>
        /// Counterpart of blackout_blackout_on: it sends "blackout_off" to the same _blackout state
        /// machine.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        /// <summary>
        /// Marshals through Marshal by default. With false, it sends "blackout_off" directly,
        /// without a log line.
        /// </summary>
        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }
    }
}
