/*
 * Wraps a scene node as the vertical chip-collect view and exposes string-event triggers on it.
 * The constructor attaches the given root, copies its bounds and resolves seven named nodes, two
 * of them nested snowflake and chipHolder pairs. It throws ViewVerificationException on the first
 * node it cannot find. Public triggers send fixed events to the Modes or blackout state machine.
 * Each one either uses ContextMarshaller.MarshalAsync or, in the _Sync form, uses Marshal or sends
 * straight on the calling thread.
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
    public class CIVChipsCollect_verticalViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(CIVChipsCollect_verticalViewBase).Name);

        #region View SceneData 

        //Root node

        protected Node _root;
        public Node SceneRoot { get => _root; }
        protected Node _modes;
        public Node Modes { get => _modes; }
        protected Node _snowflakeHolder;
        public Node SnowflakeHolder { get => _snowflakeHolder; }
        /// <summary>
        /// Fields carry their parent's name as a prefix because the names snowflake and chipHolder
        /// are each looked up twice, from different starting nodes.
        /// </summary>
        protected Node _modessnowflake;
        public Node Modessnowflake { get => _modessnowflake; }
        protected Node _modessnowflakechipHolder;
        public Node ModessnowflakechipHolder { get => _modessnowflakechipHolder; }
        protected Node _snowflakesnowflake;
        public Node Snowflakesnowflake { get => _snowflakesnowflake; }
        protected Node _snowflakesnowflakechipHolder;
        public Node SnowflakesnowflakechipHolder { get => _snowflakesnowflakechipHolder; }
        protected Node _blackout;
        public Node Blackout { get => _blackout; }


        #endregion

        #region virtuaLly api 
        /// <summary>
        /// A null root throws NullReferenceException from root.Game in the base call. Otherwise the
        /// root is added as a child before the lookups run, and any failed lookup aborts
        /// construction.
        /// </summary>
        public CIVChipsCollect_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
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
        #endregion

        /// <summary>
        /// The lookups form a chain: Modes, then snowflake under Modes, then chipHolder and a
        /// second snowflake under that node, then chipHolder under the second snowflake. Reordering
        /// these lines would search from a field that is still null.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
            if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _modessnowflake = _modes.BfSearch<Node>("snowflake");
            if (_modessnowflake == null) throw new ViewVerificationException("Can not find field _modessnowflake");
            _modessnowflakechipHolder = _modessnowflake.BfSearch<Node>("chipHolder");
            if (_modessnowflakechipHolder == null) throw new ViewVerificationException("Can not find field _modessnowflakechipHolder");
            _snowflakesnowflake = _modessnowflake.BfSearch<Node>("snowflake");
            if (_snowflakesnowflake == null) throw new ViewVerificationException("Can not find field _snowflakesnowflake");
            _snowflakesnowflakechipHolder = _snowflakesnowflake.BfSearch<Node>("chipHolder");
            if (_snowflakesnowflakechipHolder == null) throw new ViewVerificationException("Can not find field _snowflakesnowflakechipHolder");
            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Sends "indicator" to Modes through MarshalAsync and discards the value it returns.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }
        /// <summary>
        /// The default marshal true routes the send through ContextMarshaller.Marshal and logs it.
        /// false calls SendEvent on the current thread with no log line.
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
        /// "empty" is a plain string event; the compiler does not check it against the Modes state
        /// machine in the scene.
        /// </summary>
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
        /// Targets the blackout node's state machine rather than Modes.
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
        /// <summary>
        /// The unmarshalled branch below calls SendEvent directly and writes no log entry.
        /// </summary>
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
