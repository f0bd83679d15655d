/*
 * Wraps an already-built scene node as a chip-collect view and exposes named animation triggers on
 * it. The constructor attaches the given root as a child and copies its bounds. It then resolves
 * six named nodes below the root, throwing ViewVerificationException on the first one missing, so
 * a constructed instance holds non-null references. Each public trigger sends one fixed string
 * event to the state machine of either the Modes node or the blackout node. The plain form goes
 * through ContextMarshaller.MarshalAsync; the _Sync form goes through ContextMarshaller.Marshal
 * or, with marshal false, calls SendEvent directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View.Animations;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVChipsCollectViewBase : Node
    {
        /// <summary>
        /// One logger shared by all instances, named by the plain type name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(CIVChipsCollectViewBase).Name);

        #region View SceneData 

        //Root node

        protected Node _root;
        public Node SceneRoot { get => _root; }
        /// <summary>
        /// These fields are assigned in InitializeComponent during construction. The public getters
        /// expose them read-only, while subclasses can still reach the fields directly.
        /// </summary>
        protected Node _modes;
        public Node Modes { get => _modes; }
        protected Node _snowflakeHolder;
        public Node SnowflakeHolder { get => _snowflakeHolder; }
        protected Node _chipHolderPiggy;
        public Node ChipHolderPiggy { get => _chipHolderPiggy; }
        protected Node _snowflake;
        public Node Snowflake { get => _snowflake; }
        /// <summary>
        /// chipHolder is looked up from the snowflake node rather than from Modes.
        /// </summary>
        protected Node _chipHolder;
        public Node ChipHolder { get => _chipHolder; }
        protected Node _blackout;
        public Node Blackout { get => _blackout; }


        #endregion

        #region virtuaLly api 
        /// <summary>
        /// root must be non-null: root.Game is read in the base call, so a null root throws
        /// NullReferenceException before any logging. A missing named node makes this constructor
        /// throw, so no half-resolved view is returned.
        /// </summary>
        public CIVChipsCollectViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only a trace line; all setup happens in the constructor and the base Node.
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
        #endregion

        /// <summary>
        /// Each lookup is checked at once, so the first missing name stops the chain and puts that
        /// field's name in the exception message. Order matters where a lookup starts from an
        /// earlier result, as chipHolder does from _snowflake.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
            if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _chipHolderPiggy = _modes.BfSearch<Node>("chipHolderPiggy");
            if (_chipHolderPiggy == null) throw new ViewVerificationException("Can not find field _chipHolderPiggy");
            _snowflake = _modes.BfSearch<Node>("snowflake");
            if (_snowflake == null) throw new ViewVerificationException("Can not find field _snowflake");
            _chipHolder = _snowflake.BfSearch<Node>("chipHolder");
            if (_chipHolder == null) throw new ViewVerificationException("Can not find field _chipHolder");
            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Sends "indicator" to the Modes state machine through MarshalAsync, and the value
        /// MarshalAsync returns is discarded, so the caller gets nothing to wait on.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }
        /// <summary>
        /// With the default marshal true, the send goes through ContextMarshaller.Marshal with the
        /// Game. With false it skips the log line, so only marshalled sends appear in the info log.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes indicator");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                // Calls SendEvent on whatever thread invoked this method, with no marshalling.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        public void Modes_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        /// <summary>
        /// The piggy variants send their own event names to the same Modes state machine. The
        /// compiler does not check these strings against the events defined in the scene.
        /// </summary>
        public void Modes_anim_piggy()
        {
            Log.Info("Sending event Modes anim_piggy");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
        }
        public void Modes_anim_piggy_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes anim_piggy");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
            }
        }
        public void Modes_indicator_piggy()
        {
            Log.Info("Sending event Modes indicator_piggy");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
        }
        public void Modes_indicator_piggy_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes indicator_piggy");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
            }
        }
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        public void Modes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Blackout events go to the blackout node's own state machine, not through Modes.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }
        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }


    }
}
