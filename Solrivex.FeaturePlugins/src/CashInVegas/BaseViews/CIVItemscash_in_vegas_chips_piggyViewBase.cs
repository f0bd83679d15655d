/*
 * Wraps a loaded scene root and, while the object is being built, looks up the "amount" text node
 * and the "chip_type" node beneath it. Each later method sends a fixed event string to chip_type's
 * state machine. The plain variant queues the event. The _Sync variant either waits for the game's
 * thread or sends directly. Since the constructor throws when a part is missing, these methods can
 * use the fields without null checks.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Solrivex.Common.View;  
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse;

    /// <summary>
    /// View base for the piggy bank; it has the same parts as the level popup, but amount is looked
    /// up first.
    /// </summary>
    public class CIVItemscash_in_vegas_chips_piggyViewBase : Node
	{
		public Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Set to the node passed to the constructor, which is also added as this view's only child
		/// in the shown code.
		/// </summary>
		protected Node _root; 

		/// <summary>
		/// Nothing in this class writes to this node, so callers set the amount text themselves.
		/// </summary>
		public BitmapTextNode Amount { get { return _amount; } }
        protected BitmapTextNode _amount;

		public Node Chip_type { get { return _chip_type; } }
		/// <summary>
		/// Every event method below targets this node's state machine, and none of them send events
		/// to the root.
		/// </summary>
		protected Node _chip_type; 

        /// <summary>
        /// Static, so one logger is shared by all instances of this view.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<CIVItemscash_in_vegas_chips_piggyViewBase>();

        /// <summary>
        /// The view takes its game and content manager from the root, so both nodes use the same
        /// ones.
        /// </summary>
        public CIVItemscash_in_vegas_chips_piggyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view adopts the root's bounds before the root is attached beneath it.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after AddChild, so a missing part throws ViewVerificationException out of the
            // constructor and no half-built view is returned.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {            
            Log.Trace("OnInitialize");
            // Only a trace entry is added here; the base call keeps the normal Node lifecycle.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// A missing amount throws before chip_type is searched, so only the first missing part is
        /// reported.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
            
			if (_amount == null)            
				throw new ViewVerificationException("Can not find field _amount");			
			_chip_type = _root.BfSearch<Node>("chip_type");
            
			if (_chip_type == null)            
				throw new ViewVerificationException("Can not find field _chip_type");			        
        }

        /// <summary>
        /// Queued on the game's thread; returns before the state has changed.
        /// </summary>
        public void chip_type_CHIP_3()
        {
			Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));   
        }

        /// <summary>
        /// False skips marshalling and logging; use it only when already on the game's thread.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            // True logs and marshals through ContextMarshaller.Marshal, while false sends on the
            // caller's thread with no log.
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
        /// Same pattern as CHIP_3; only the event string differs.
        /// </summary>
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

        /// <summary>
        /// Sends "CHIP_5" to the same chip_type machine as the other chip events.
        /// </summary>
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

        /// <summary>
        /// Sends "CHIP_4", following the same queued pattern as the other plain methods.
        /// </summary>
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
        /// Sends "CHIP_1"; the five chip methods differ only in the event string.
        /// </summary>
        public void chip_type_CHIP_1()
        {
			Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));   
        }

        /// <summary>
        /// Same marshal rule as the other _Sync methods, here for "CHIP_1".
        /// </summary>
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
