/*
 * Wraps a loaded scene subtree as a view node and lets callers fire fixed string events at the
 * state machines of two nodes inside it. The constructor adopts the given root as a child, copies
 * its bounds, and resolves the Modes node and, beneath it, the chip_type node, throwing
 * ViewVerificationException if either is absent. Each event has a pair of methods. The first hands
 * the send to ContextMarshaller.MarshalAsync with the Game. Its _Sync partner uses
 * ContextMarshaller.Marshal, or sends in place when marshal is false.
 */
#pragma warning disable 420, 1591

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Solrivex.Common;
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Scene;

    using Event = Pulse.Events.Event;

    /// <summary>
    /// Subclasses reach the resolved nodes through the protected fields, and the public properties
    /// return the same references.
    /// </summary>
    public class HalloweenHlUIchipsFlyFeatureViewBase : Node
    {
        /// <summary>
        /// All three are assigned once in InitializeComponent, and none is null when the
        /// constructor returns.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _chip_type;
        

        /// <summary>
        /// One logger is shared by all instances. Trace lines mark construction and lifecycle
        /// calls, and Info lines mark each marshalled event send.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlUIchipsFlyFeatureViewBase");

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

		public Node Chip_type
        {
            get { return _chip_type; }
        }

        

                   
        /// <summary>
        /// root must be non-null because its Game and ContentManager are read for the base call
        /// before anything else runs.
        /// </summary>
        public HalloweenHlUIchipsFlyFeatureViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached before the node lookup. If the lookup throws, the exception
            // leaves the constructor and no instance is returned.
            AddChild(root);

            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line before the base initialization step.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line before the base deinitialization step.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// chip_type is searched for under _modes rather than under _root, so the scene must nest
        /// it beneath Modes. A missing node throws here at construction instead of surfacing later
        /// as a null reference inside an event send.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_chip_type = _modes.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// The lambda reads _modes when it is invoked, not when it is created, so it uses whatever
        /// the field holds at that moment.
        /// </summary>
        public void Modes_fly()
        {
            Log.Info("Sending event Modes fly");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fly")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, it runs directly in the calling code and writes no log
        /// line.
        /// </summary>
        public void Modes_fly_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes fly");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fly")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fly"));
            }
        }
		/// <summary>
		/// Same pattern as Modes_fly, sending "anim" to the Modes state machine.
		/// </summary>
		public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }
		/// <summary>
		/// Same pattern as Modes_fly, sending "fly2" to the Modes state machine.
		/// </summary>
		public void Modes_fly2()
        {
            Log.Info("Sending event Modes fly2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fly2")));
        }

        public void Modes_fly2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes fly2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fly2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fly2"));
            }
        }
		/// <summary>
		/// Same pattern as Modes_fly, sending "default" to the Modes state machine.
		/// </summary>
		public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
		

        /// <summary>
        /// The chip_type methods target the nested node's own state machine, separate from the one
        /// on Modes. Events sent here do not pass through Modes.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// The marshal flag works as in the Modes _Sync methods: true goes through Marshal, and
        /// false sends directly without logging.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
            }
        }
		/// <summary>
		/// Sends "CHIP_2" to chip_type. The methods are not ordered by number, and each CHIP_n name
		/// maps to exactly its own string.
		/// </summary>
		public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
            }
        }
		/// <summary>
		/// Sends "CHIP_5" to chip_type through MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
            }
        }
		/// <summary>
		/// Sends "CHIP_4" to chip_type through MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
            }
        }
		/// <summary>
		/// Sends "CHIP_1" to chip_type through MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// The last _Sync method follows the same two branches: marshalled with a log line, or
        /// direct without one.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
            }
        }
		
        
    }
}
#pragma warning restore 420, 1591
