/*
 * Wraps a loaded vertical pack-collect scene in a view that finds its named parts once and then
 * drives them by sending string events to their state machines. The constructor copies the root's
 * bounds, attaches the root as a child and resolves Modes and, beneath it, snowflakeHolder,
 * chip_type and blackout, throwing if any of them is absent. Each event has a plain method that
 * queues the send through ContextMarshaller.MarshalAsync, and a _Sync twin that uses Marshal or,
 * with marshal false, sends directly. Modes, chip_type and blackout each receive their own events.
 * snowflakeHolder is only exposed and never sent an event.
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
    /// View over the vertical pack-collect scene. It has the same lookups and events as the
    /// horizontal view but no chip_type_piggy node, so it offers neither the piggy chip methods nor
    /// the Modes anim_piggy and indicator_piggy events.
    /// </summary>
    public class FantasticRace_panelPackCollect_verticalViewBase : Node
    {
        /// <summary>
        /// Set to the constructor's argument at the start of InitializeComponent, before any
        /// lookup, and returned unchanged by SceneRoot.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Both the search scope for the other three nodes and the target of the indicator, anim
        /// and empty events.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Found and exposed through SnowflakeHolder, but no method here sends it an event.
        /// </summary>
        protected Node _snowflakeHolder;
        protected Node _chip_type;
        /// <summary>
        /// Receives only blackout_on and blackout_off.
        /// </summary>
        protected Node _blackout;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node SnowflakeHolder { get { return _snowflakeHolder; } }
        public Node Chip_type { get { return _chip_type; } }
        public Node Blackout { get { return _blackout; } }

        public FantasticRace_panelPackCollect_verticalViewBase(Node root) : base(root.Game,
            root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied from the root before it is attached, so the wrapper takes the
            // scene's size.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups, so if one throws, the scene is already a
            // child of the half-built wrapper.
            AddChild(root);
            // An exception from here leaves the constructor, so no caller ever gets an instance
            // whose properties are still null.
            InitializeComponent(root);

        }

        /// <summary>
        /// Only logs and defers to the Node base, which decides when this runs.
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
        /// Modes must be found first because the other three nodes are searched only beneath it; a
        /// missing node throws ViewVerificationException and stops the construction.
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
                _blackout = _modes.BfSearch<Node>("blackout");
                if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
            }
        }

        #region Methods
        /// <summary>
        /// Queued with MarshalAsync: the method returns before the event is sent, and the same
        /// applies to every plain method below.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        /// <summary>
        /// With marshal false the event is sent on the calling thread without logging, which is
        /// valid only when the caller is already on the game's context.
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
            _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
			}
        }

        /// <summary>
        /// anim, indicator and empty all go to the one Modes state machine. If they are queued in
        /// order, calling Modes_indicator() and then Modes_anim() leaves Modes handling anim last.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// With marshal true, the log line is the same one the plain Modes_anim writes, so the log
        /// cannot tell the two calls apart.
        /// </summary>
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
        /// Sends the empty event to the same Modes state machine as anim and indicator.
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
        /// CHIP_1 to CHIP_5 replace one another on the single chip_type state machine; only the
        /// last one sent is shown.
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

        /// <summary>
        /// If the sends are queued in order, chip_type_CHIP_2() followed by chip_type_CHIP_5()
        /// leaves chip_type showing CHIP_5.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        /// <summary>
        /// Unlike chip_type_CHIP_2, this goes through Marshal instead of MarshalAsync, or sends on
        /// the calling thread when marshal is false.
        /// </summary>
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
        /// Sent to the blackout node's own state machine, so the Modes and chip_type states are
        /// left as they were.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }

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
        /// Sends blackout_off to the same blackout state machine as blackout_on, so the later of
        /// the two sends decides the final state.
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
        /// The logger name is a string literal, not taken from the type, so renaming the class
        /// leaves the log name unchanged. It also keeps the vertical view's log entries under a
        /// different name from the horizontal view's.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelPackCollect_verticalViewBase");
    }
}
