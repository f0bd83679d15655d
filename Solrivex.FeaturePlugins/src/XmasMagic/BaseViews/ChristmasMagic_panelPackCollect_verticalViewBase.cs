/*
 * Wraps a prebuilt scene node as a view. It adopts the node's Game, ContentManager and
 * BoundingRect and attaches the node as a child. It then resolves "Modes" under the root, and
 * "snowflakeHolder", "amount" and "blackout" under "Modes", throwing ViewVerificationException on
 * the first one that is absent. It has a single amount text node and no piggy events. Callers send
 * named string events to the Modes and blackout state machines, each through a fire-and-forget
 * method and a _Sync method.
 */
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
    
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews 
{
    public class ChristmasMagic_panelPackCollect_verticalViewBase : Pulse.Scene.Node
    {
	    /// <summary>
	    /// InitializeComponent assigns these once in the constructor; the public properties return
	    /// the same references.
	    /// </summary>
	    protected Pulse.Scene.Node _root;
	    protected Pulse.Scene.Node _modes;
	    protected Pulse.Scene.Node _snowflakeHolder;
	    protected Pulse.Scene.BitmapTextNode _amount;
	    protected Pulse.Scene.Node _blackout;


        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node Modes => _modes;
        public Pulse.Scene.Node SnowflakeHolder => _snowflakeHolder;
        public Pulse.Scene.BitmapTextNode Amount => _amount;
        public Pulse.Scene.Node Blackout => _blackout;

        /// <summary>
        /// A static logger shared by all instances of this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChristmasMagic_panelPackCollect_verticalViewBase>();

        /// <summary>
        /// If root is null, the base call throws before the body. Because AddChild comes first, a
        /// failed lookup leaves root attached to this node when the exception escapes.
        /// </summary>
        public ChristmasMagic_panelPackCollect_verticalViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {            
            Log.Trace("Constructor");            
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);            
        }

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
        /// The checks run in order, so a missing "Modes" throws before any inner name is tried. A
        /// missing "amount" leaves _blackout unassigned.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Pulse.Scene.Node>("snowflakeHolder");
			if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _amount = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
			if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Logs, then hands the "indicator" send to ContextMarshaller.MarshalAsync with Game. Its
        /// result is dropped, so the caller is not told when the send happens.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        /// <summary>
        /// true routes through ContextMarshaller.Marshal with a log line. false sends straight to
        /// _modes on the calling thread and skips logging.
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
        /// Sends "empty" to _modes, the same state machine as indicator and anim.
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
        /// Sends to _blackout's state machine, not to _modes, although _blackout is located inside
        /// Modes.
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
        /// Sends "blackout_off" to _blackout through MarshalAsync, discarding the result.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        /// <summary>
        /// The default true marshals through Marshal. false sends "blackout_off" directly, without
        /// a log line.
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
