/*
 * Wraps an already-built scene node as a view, finds its nested "Modes" and "chip_type" child
 * nodes once at construction, and exposes a pair of methods for each state-machine event those
 * nodes accept. Construction copies the root's bounds, attaches the root as a child and then
 * resolves the three nodes. If any node is absent it throws ViewVerificationException, so the
 * event methods can use their fields without a null check. Each event has an asynchronous form
 * that hands the send to ContextMarshaller.MarshalAsync. Its _Sync form either goes through
 * ContextMarshaller.Marshal or, with marshal set to false, sends directly on the calling thread.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Solrivex.Common.View;  
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse;

    /// <summary>
    /// Derives from Node, so the wrapper itself sits in the scene graph with the wrapped root as
    /// its child.
    /// </summary>
    public class CIVItemscash_in_vegas_chips_inbox_notificationViewBase : Node
	{
		public Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Set in InitializeComponent; these fields are protected and not readonly, so a subclass
		/// can reassign them after construction.
		/// </summary>
		protected Node _root; 

		public Node RootModes { get { return _rootModes; } }
		/// <summary>
		/// Outer "Modes" node; its state machine receives the hide, show and empty events.
		/// </summary>
		protected Node _rootModes; 

		public Node ModesModes { get { return _modesModes; } }
		/// <summary>
		/// Second "Modes" node. It is searched for from _rootModes rather than from _root, so it
		/// depends on _rootModes being resolved first. Within this class it serves only as the
		/// starting point for finding _chip_type.
		/// </summary>
		protected Node _modesModes; 

		public Node Chip_type { get { return _chip_type; } }
		/// <summary>
		/// Node whose state machine receives the CHIP_1 to CHIP_5 events; it is found under
		/// _modesModes.
		/// </summary>
		protected Node _chip_type; 

        /// <summary>
        /// A single static logger shared by every instance of this class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<CIVItemscash_in_vegas_chips_inbox_notificationViewBase>();

        /// <summary>
        /// Game and ContentManager are read from root before the body runs, so a null root fails
        /// right there.
        /// </summary>
        public CIVItemscash_in_vegas_chips_inbox_notificationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's bounds so it covers the same area as the content it
            // wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after AddChild, so a failed lookup throws out of the constructor after root has
            // already been added as a child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs, then defers to Node's own initialization.
        /// </summary>
        protected override void OnInitialize()
        {            
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize: logs, then defers to the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the nodes as a chain, root to Modes to Modes to chip_type, with each search
        /// starting from the node found before it. Each result is checked before the next search,
        /// so a missing outer node raises its own named exception instead of a
        /// NullReferenceException on the following call.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>("Modes");
            
			if (_rootModes == null)            
				throw new ViewVerificationException("Can not find field _rootModes");			
			_modesModes = _rootModes.BfSearch<Node>("Modes");
            
			if (_modesModes == null)            
				throw new ViewVerificationException("Can not find field _modesModes");			
			_chip_type = _modesModes.BfSearch<Node>("chip_type");
            
			if (_chip_type == null)            
				throw new ViewVerificationException("Can not find field _chip_type");			        
        }

        /// <summary>
        /// Logs at once, but the lambda reads _rootModes only when ContextMarshaller runs it, so a
        /// reassigned field is the one used.
        /// </summary>
        public void RootModes_hide()
        {
			Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));   
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false the event is sent on the current thread and nothing is
        /// logged.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as RootModes_hide, with the "show" event string.
        /// </summary>
        public void RootModes_show()
        {
			Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));   
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Same pattern, sending the string event "empty" to the outer Modes node.
        /// </summary>
        public void RootModes_empty()
        {
			Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));   
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The chip_type pairs differ only in the event string, CHIP_1 to CHIP_5, and each is sent
        /// to the chip_type node's state machine.
        /// </summary>
        public void chip_type_CHIP_3()
        {
			Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));   
        }

        /// <summary>
        /// For example, chip_type_CHIP_3_Sync(false) sends "CHIP_3" directly without logging.
        /// chip_type_CHIP_3_Sync() uses the default true, so it logs and then goes through
        /// ContextMarshaller.Marshal.
        /// </summary>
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

        /// <summary>
        /// Last of the chip pairs, sending "CHIP_1"; nothing in this class records which chip event
        /// was sent last.
        /// </summary>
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
	}
}
