/*
 * Wraps a scene node as a view, resolving a "chip_type" state node and an "amount" bitmap-text
 * node directly under the root during construction. If either node is missing,
 * ViewVerificationException is thrown from the constructor after the root has already been
 * attached as a child. The chip_type node is driven by CHIP_1 to CHIP_5 event pairs. Each pair has
 * an asynchronous form via ContextMarshaller.MarshalAsync and a _Sync form that uses
 * ContextMarshaller.Marshal or, with marshal false, sends directly without logging. The amount
 * node is only exposed; this class never writes its text.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Solrivex.Common.View;  
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse;

    public class CIVItemscash_in_vegas_chips_level_popupViewBase : Node
	{
		public Node SceneRoot { get { return _root; } }
		protected Node _root; 

		public Node Chip_type { get { return _chip_type; } }
		/// <summary>
		/// Found by searching from _root itself, unlike the inbox view, where chip_type sits under
		/// nested Modes nodes.
		/// </summary>
		protected Node _chip_type; 

		public BitmapTextNode Amount { get { return _amount; } }
        /// <summary>
        /// Looked up with the BitmapTextNode type argument, so the search asks for a text node
        /// rather than a plain Node.
        /// </summary>
        protected BitmapTextNode _amount;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<CIVItemscash_in_vegas_chips_level_popupViewBase>();

        /// <summary>
        /// Game and ContentManager are read from root before the body runs, so root must be
        /// non-null.
        /// </summary>
        public CIVItemscash_in_vegas_chips_level_popupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and calls the base lifecycle hook.
        /// </summary>
        protected override void OnInitialize()
        {            
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Only logs and calls the base teardown hook.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Both lookups start from _root. chip_type is checked first, so when both nodes are
        /// missing the exception message names _chip_type.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
			_chip_type = _root.BfSearch<Node>("chip_type");
            
			if (_chip_type == null)            
				throw new ViewVerificationException("Can not find field _chip_type");			
			_amount = _root.BfSearch<BitmapTextNode>("amount");
            
			if (_amount == null)            
				throw new ViewVerificationException("Can not find field _amount");			        
        }

        /// <summary>
        /// Logs at once; the lambda reads _chip_type only when ContextMarshaller runs it.
        /// </summary>
        public void chip_type_CHIP_3()
        {
			Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));   
        }

        /// <summary>
        /// marshal defaults to true; passing false sends "CHIP_3" on the calling thread with no log
        /// entry.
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
        /// Final pair, identical to the others apart from the "CHIP_1" string.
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
