/*
 * Wraps a loaded scene node tree, exposes five named nodes found inside it, and offers helpers
 * that send fixed string events to their state machines. The constructor copies the root's bounds
 * and attaches the root as a child. It then resolves Modes from the root and the four other nodes
 * from beneath Modes, and construction fails if any of them is missing. Each helper pair sends one
 * event string to one node's StateMachine. The plain form logs and passes the send to
 * ContextMarshaller.MarshalAsync. The _Sync form uses ContextMarshaller.Marshal by default, or
 * with marshal set to false sends at once on the caller's thread without logging.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    #region Using Directives

    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Events;

    #endregion

    /// <summary>
    /// Provides a base class for a scene.
    /// </summary>
    public class HalloweenHlCandyCollectViewBase : Node
    {

        #region Fields

        /// <summary>
        /// Set once by InitializeComponent during construction. The helpers read these fields
        /// inside their lambdas through the captured this, so the value used is whatever the field
        /// holds when the lambda runs, not when it was queued.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Search root for the other four nodes, and the target of the indicator, anim, anim_piggy,
        /// indicator_piggy and empty events.
        /// </summary>
        protected Node _modes;
        protected Node _snowflakeHolder;
        /// <summary>
        /// _candy_piggy and _candy accept the same event names, candy_0 to candy_4 and empty, each
        /// on its own state machine.
        /// </summary>
        protected Node _candy_piggy;
        protected Node _candy;
        /// <summary>
        /// Receives only blackout_on and blackout_off from the helpers below.
        /// </summary>
        protected Node _blackout;

        #endregion

        /// <summary>
        /// SceneRoot is the very node passed to the constructor, which by then is a child of this
        /// node rather than a copy.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public Node SnowflakeHolder
        {
            get { return _snowflakeHolder; }
        }
        public Node Candy_piggy
        {
            get { return _candy_piggy; }
        }
        public Node Candy
        {
            get { return _candy; }
        }
        public Node Blackout
        {
            get { return _blackout; }
        }

        /// <summary>
        /// root must not be null, because its Game and ContentManager reach the base constructor
        /// before any line here runs. BoundingRect is copied first and root is attached with
        /// AddChild before the lookups run. A missing node therefore throws
        /// ViewVerificationException after root has already been added as a child.
        /// </summary>
        public HalloweenHlCandyCollectViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace log entry before deferring to Node's own initialization;
        /// OnDeinitialize below mirrors it.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in a fixed order and stop at the first missing name. Only Modes is searched
        /// from root; the other four are searched beneath Modes, so a node with one of those names
        /// elsewhere under root is not found. Example: if candy is missing, _modes,
        /// _snowflakeHolder and _candy_piggy are assigned, _blackout stays null, and the exception
        /// carries the _candy message.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
            if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");

            _candy_piggy = _modes.BfSearch<Node>("candy_piggy");
            if (_candy_piggy == null) throw new ViewVerificationException("Can not find field _candy_piggy");

            _candy = _modes.BfSearch<Node>("candy");
            if (_candy == null) throw new ViewVerificationException("Can not find field _candy");

            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }

        #region State machine methods

        /// <summary>
        /// Fire-and-forget form. It logs, then hands a lambda and this node's Game to
        /// ContextMarshaller.MarshalAsync; the ParamEvent is created inside the lambda, not at call
        /// time.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        /// <summary>
        /// marshal defaults to true, which logs and routes the send through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With false, SendEvent is called
        /// directly on the current thread, and that branch skips both the marshaller and the log
        /// line.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes indicator");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_indicator, sending anim to _modes.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// anim_piggy is a separate event string from anim and goes to the same _modes state
        /// machine.
        /// </summary>
        public void Modes_anim_piggy()
        {
            Log.Info("Sending event Modes anim_piggy");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
        }

        public void Modes_anim_piggy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim_piggy");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
            }
        }

        public void Modes_indicator_piggy()
        {
            Log.Info("Sending event Modes indicator_piggy");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
        }

        public void Modes_indicator_piggy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes indicator_piggy");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
            }
        }

        /// <summary>
        /// The empty event is also sent by candy_piggy_empty and candy_empty. Each of these helpers
        /// sends only to its own node's state machine, so Modes_empty does not itself send anything
        /// to the candy nodes.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Each index from 0 to 4 has its own helper pair instead of one parameterized method. For
        /// example, candy_piggy_candy_3 sends the string candy_3 to _candy_piggy only, and no
        /// helper exists for index 5 or above.
        /// </summary>
        public void candy_piggy_candy_0()
        {
            Log.Info("Sending event candy_piggy candy_0");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
        }

        /// <summary>
        /// Marshalled by default; with marshal false it sends directly and writes no log line, like
        /// the other _Sync helpers.
        /// </summary>
        public void candy_piggy_candy_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_piggy candy_0");
                ContextMarshaller.Marshal(Game, () =>
                    _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
            }
            else
            {
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_0"));
            }
        }

        public void candy_piggy_candy_1()
        {
            Log.Info("Sending event candy_piggy candy_1");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
        }

        public void candy_piggy_candy_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_piggy candy_1");
                ContextMarshaller.Marshal(Game, () =>
                    _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
            }
            else
            {
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_1"));
            }
        }

        public void candy_piggy_candy_2()
        {
            Log.Info("Sending event candy_piggy candy_2");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
        }

        public void candy_piggy_candy_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_piggy candy_2");
                ContextMarshaller.Marshal(Game, () =>
                    _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
            }
            else
            {
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_2"));
            }
        }

        public void candy_piggy_candy_3()
        {
            Log.Info("Sending event candy_piggy candy_3");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
        }

        public void candy_piggy_candy_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_piggy candy_3");
                ContextMarshaller.Marshal(Game, () =>
                    _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
            }
            else
            {
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_3"));
            }
        }

        public void candy_piggy_candy_4()
        {
            Log.Info("Sending event candy_piggy candy_4");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
        }

        public void candy_piggy_candy_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_piggy candy_4");
                ContextMarshaller.Marshal(Game, () =>
                    _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
            }
            else
            {
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("candy_4"));
            }
        }

        /// <summary>
        /// Sends empty to _candy_piggy, the same event string that candy_empty sends to _candy.
        /// </summary>
        public void candy_piggy_empty()
        {
            Log.Info("Sending event candy_piggy empty");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void candy_piggy_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_piggy empty");
                ContextMarshaller.Marshal(Game, () =>
                    _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _candy_piggy.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Mirrors the candy_piggy helpers with the same event names but targets _candy. Calling
        /// both candy_candy_2 and candy_piggy_candy_2 sends candy_2 to two separate state machines.
        /// </summary>
        public void candy_candy_0()
        {
            Log.Info("Sending event candy candy_0");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
        }

        public void candy_candy_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_0");
                ContextMarshaller.Marshal(Game, () =>
                    _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0"));
            }
        }

        public void candy_candy_1()
        {
            Log.Info("Sending event candy candy_1");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
        }

        public void candy_candy_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_1");
                ContextMarshaller.Marshal(Game, () =>
                    _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1"));
            }
        }

        public void candy_candy_2()
        {
            Log.Info("Sending event candy candy_2");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
        }

        public void candy_candy_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_2");
                ContextMarshaller.Marshal(Game, () =>
                    _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2"));
            }
        }

        public void candy_candy_3()
        {
            Log.Info("Sending event candy candy_3");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
        }

        public void candy_candy_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_3");
                ContextMarshaller.Marshal(Game, () =>
                    _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3"));
            }
        }

        public void candy_candy_4()
        {
            Log.Info("Sending event candy candy_4");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
        }

        public void candy_candy_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy candy_4");
                ContextMarshaller.Marshal(Game, () =>
                    _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4"));
            }
        }

        /// <summary>
        /// Sends empty to _candy only; _candy_piggy and _modes are untouched by this call.
        /// </summary>
        public void candy_empty()
        {
            Log.Info("Sending event candy empty");
            ContextMarshaller.MarshalAsync(Game, () =>
                _candy.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void candy_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy empty");
                ContextMarshaller.Marshal(Game, () =>
                    _candy.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _candy.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// blackout_on and blackout_off are the only events sent to _blackout.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () =>
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }

        /// <summary>
        /// With marshal true this uses ContextMarshaller.Marshal rather than MarshalAsync. Whether
        /// the call waits for the send to finish depends on ContextMarshaller.
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(Game, () =>
                    _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () =>
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(Game, () =>
                    _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        #endregion

        /// <summary>
        /// Static readonly, so it is set before the constructor's first Trace call and is shared by
        /// all instances. Lifecycle steps log at Trace level and event sends at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlCandyCollectViewBase", null);

    }
}
