/*
 * Wraps a prebuilt scene node tree as a panel view. The constructor attaches the given root as a
 * child, copies its bounding rectangle and looks up five named descendants. It throws
 * ViewVerificationException at the first one that is missing. Read-only properties hand those
 * nodes out. Every other public method sends one fixed string event to the state machine of either
 * the Modes node or the blackout node. The plain methods go through
 * ContextMarshaller.MarshalAsync; the _Sync forms go through ContextMarshaller.Marshal or call
 * SendEvent directly.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Network.Services;
using Solrivex.Network;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class War_panelSpadesCollectViewBase : Pulse.Scene.Node 
    {
        /// <summary>
        /// All six node fields are assigned only in InitializeComponent. Each is non-null once the
        /// constructor returns, because every failed lookup throws before construction can finish.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _snowflakeHolder;
        protected Pulse.Scene.Node _snowflake;
        protected Pulse.Scene.BitmapTextNode _amountTxt;
        protected Pulse.Scene.Node _blackout;
        /// <summary>
        /// Returns the wrapped root passed to the constructor, which is a child of this node rather
        /// than this node itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }    
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }    
        public Pulse.Scene.Node SnowflakeHolder
        {
            get { return _snowflakeHolder; }
        }    
        public Pulse.Scene.Node Snowflake
        {
            get { return _snowflake; }
        }    
        public Pulse.Scene.BitmapTextNode AmountTxt
        {
            get { return _amountTxt; }
        }    
        public Pulse.Scene.Node Blackout
        {
            get { return _blackout; }
        }    
        /// <summary>
        /// The base node is built with the root's Game and ContentManager, so this wrapper shares
        /// them with the tree it wraps.
        /// </summary>
        public War_panelSpadesCollectViewBase(Pulse.Scene.Node root) : 
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is added as a child before the lookups run, so if InitializeComponent
            // throws, the root is already attached to this half-built node.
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
        /// The lookups are scoped. Modes is searched under the root; snowflakeHolder, snowflake and
        /// blackout only under Modes; amountTxt only under snowflake. Moving any of these nodes out
        /// of that subtree in the scene makes construction fail.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
            this._modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (this._modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            this._snowflakeHolder = _modes.BfSearch<Pulse.Scene.Node>("snowflakeHolder");
            if (this._snowflakeHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _snowflakeHolder");

            this._snowflake = _modes.BfSearch<Pulse.Scene.Node>("snowflake");
            if (this._snowflake == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _snowflake");

            this._amountTxt = _snowflake.BfSearch<Pulse.Scene.BitmapTextNode>("amountTxt");
            if (this._amountTxt == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amountTxt");

            this._blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
            if (this._blackout == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _blackout");

        }
        /// <summary>
        /// As a static field it is initialized before any instance constructor runs, so the
        /// constructor's Log.Trace can use it even though the field is declared later in the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<Solrivex.FeaturePlugins.War.BaseViews.War_panelSpadesCollectViewBase>();
        /// <summary>
        /// Each call builds a new ParamEvent carrying the string indicator and hands the send to
        /// MarshalAsync with Game, instead of calling the state machine directly.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
        }
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
        /// SendEvent runs directly on the calling thread. For example, Modes_indicator_Sync(false)
        /// writes no Info log line, while the default call logs first.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes indicator");
                Pulse.ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicator"));
            }
        }
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
        }
        public void Modes_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes anim");
                Pulse.ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        public void Modes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes empty");
                Pulse.ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// The blackout methods follow the same pattern as the Modes ones but target the state
        /// machine of the blackout node, which was looked up under Modes.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
        }
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                Pulse.ContextMarshaller.Marshal(Game, () => this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on")));
            }
            else
            {
                this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_on"));
            }
        }
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
        }
        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                Pulse.ContextMarshaller.Marshal(Game, () => this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off")));
            }
            else
            {
                this._blackout.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_off"));
            }
        }
    }
}
