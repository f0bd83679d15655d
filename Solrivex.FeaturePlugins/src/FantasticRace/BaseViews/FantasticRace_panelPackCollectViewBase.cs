/*
 * Wraps a scene subtree as a view and gives named calls that send fixed string events to state
 * machines inside it. The constructor makes the supplied root a child, copies its bounds, and then
 * looks up four named nodes beneath the "Modes" node by breadth-first search. Construction throws
 * if any of these five nodes is missing, so every event method can rely on its target field being
 * non-null. Each event has two forms. The plain form queues the send through
 * ContextMarshaller.MarshalAsync on Game. The _Sync form either calls ContextMarshaller.Marshal
 * or, when marshal is false, sends directly on the calling thread.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Subclasses can reach the resolved nodes through the protected fields, and outside code can
    /// reach them through the read-only properties. No member ever reassigns these fields after the
    /// constructor finishes.
    /// </summary>
    public class FantasticRace_panelPackCollectViewBase : Node
    {
        /// <summary>
        /// Holds the same node object that was passed to the constructor and added as this view's
        /// child.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Resolved directly under _root; the other four lookups search beneath this node rather
        /// than the whole tree, so they must sit under "Modes" in the scene.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Resolved and checked like the other nodes, but none of the event methods below target
        /// it; it is only reachable through SnowflakeHolder.
        /// </summary>
        protected Node _snowflakeHolder;
        protected Node _chip_type;
        protected Node _chip_type_piggy;
        protected Node _blackout;

        /// <summary>
        /// Getters expose the cached nodes as they are; each returns the reference captured during
        /// construction, not a fresh lookup.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node SnowflakeHolder { get { return _snowflakeHolder; } }
        public Node Chip_type { get { return _chip_type; } }
        public Node Chip_type_piggy { get { return _chip_type_piggy; } }
        public Node Blackout { get { return _blackout; } }

        /// <summary>
        /// Takes its Game and ContentManager from the root node, so this wrapper and its content
        /// share the root's game context.
        /// </summary>
        public FantasticRace_panelPackCollectViewBase(Node root) : base(root.Game,
            root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view's bounds are copied from the root before it is attached, so the wrapper
            // occupies the same rectangle as the wrapped scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last so the lookups search a root that is already attached. If a lookup throws,
            // the exception leaves the constructor and no instance is returned, although the root
            // has already been added as a child by then.
            InitializeComponent(root);

        }

        /// <summary>
        /// Lifecycle hooks only trace and defer to the base class; subclasses that override them
        /// should still call base.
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
        /// Runs five breadth-first searches by exact node name. Each throws
        /// ViewVerificationException on null, and each assignment happens before its check. For
        /// example, if "chip_type" is absent, _modes and _snowflakeHolder are already set when the
        /// throw happens, and the later fields stay null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            {
                _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
                if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            }
            {
                _chip_type = _modes.BfSearch<Node>("chip_type");
                if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            }
            {
                _chip_type_piggy = _modes.BfSearch<Node>("chip_type_piggy");
                if (_chip_type_piggy == null) throw new ViewVerificationException("Can not find field _chip_type_piggy");
            }
            {
                _blackout = _modes.BfSearch<Node>("blackout");
                if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
            }
        }

        #region Methods
        /// <summary>
        /// Logs, then hands the send to the game context without blocking. The lambda reads _modes
        /// when the marshalled action runs, not when this method is called.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, it skips both marshalling and logging, so the caller must
        /// already be in a context where touching the state machine is allowed.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
			}
			else
			{
            // Unmarshalled path: the event is delivered on the calling thread and is not logged.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
			}
        }

        /// <summary>
        /// Same pattern as the indicator pair, with the event string "anim" sent to the Modes state
        /// machine.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
			if (marshal)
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
        /// "anim_piggy" and "indicator_piggy" go to the same Modes state machine as the other mode
        /// events. The separate piggy chip node only receives the CHIP_ events further down.
        /// </summary>
        public void Modes_anim_piggy()
        {
            Log.Info("Sending event Modes anim_piggy");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
        }

        public void Modes_anim_piggy_Sync(bool marshal = true)
        {
			if (marshal)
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
			if (marshal)
			{
            Log.Info("Sending event Modes indicator_piggy");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
			}
			else
			{
            _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
			}
        }

        /// <summary>
        /// Sends "empty" to the Modes state machine. Whether it replaces the current mode depends
        /// on that state machine's transitions.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
			if (marshal)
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
        /// The five chip_type methods differ only in the event string "CHIP_1" through "CHIP_5".
        /// The methods appear out of numeric order, but that does not affect anything since each is
        /// independent.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else
			{
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
        }

        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else
			{
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
        }

        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else
			{
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
        }

        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else
			{
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
        }

        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else
			{
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
        }

        /// <summary>
        /// Sends the same event names as the chip_type group but to the _chip_type_piggy node, so
        /// the two chip displays are driven separately.
        /// </summary>
        public void chip_type_piggy_CHIP_3()
        {
            Log.Info("Sending event chip_type_piggy CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        public void chip_type_piggy_CHIP_3_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type_piggy CHIP_3");
            ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else
			{
            _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
        }

        public void chip_type_piggy_CHIP_2()
        {
            Log.Info("Sending event chip_type_piggy CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_piggy_CHIP_2_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type_piggy CHIP_2");
            ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else
			{
            _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
        }

        public void chip_type_piggy_CHIP_5()
        {
            Log.Info("Sending event chip_type_piggy CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_piggy_CHIP_5_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type_piggy CHIP_5");
            ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else
			{
            _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
        }

        public void chip_type_piggy_CHIP_4()
        {
            Log.Info("Sending event chip_type_piggy CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_piggy_CHIP_4_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type_piggy CHIP_4");
            ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else
			{
            _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
        }

        public void chip_type_piggy_CHIP_1()
        {
            Log.Info("Sending event chip_type_piggy CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_piggy_CHIP_1_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event chip_type_piggy CHIP_1");
            ContextMarshaller.Marshal(Game, () => _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else
			{
            _chip_type_piggy.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
        }

        /// <summary>
        /// The blackout pair sends "blackout_on" or "blackout_off" to the blackout node. The
        /// methods send in any order without tracking current state, so a repeated "on" is simply
        /// passed to the state machine again.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }

        /// <summary>
        /// Sync form of blackout_on; the marshal flag behaves as in the other _Sync methods.
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
			}
			else
			{
            _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
			}
        }

        /// <summary>
        /// Async form of blackout_off: it logs and queues the send without waiting.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        public void blackout_blackout_off_Sync(bool marshal = true)
        {
			if (marshal)
			{
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
			}
			else
			{
            _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
			}
        }
        #endregion

        /// <summary>
        /// Static and named after the class. It is initialized before any instance exists, so the
        /// trace call in the constructor can already use it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelPackCollectViewBase");
    }
}
