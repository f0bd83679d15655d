/*
 * Adopts a loaded scene subtree, finds its chip_type node at construction, and lets callers switch
 * that node's state machine by sending the named events CHIP_1 through CHIP_5. Every event comes
 * as a pair of methods. The plain method always logs and hands the send to
 * ContextMarshaller.MarshalAsync with the Game. The _Sync method logs and uses
 * ContextMarshaller.Marshal by default, or calls SendEvent directly when given false. No state is
 * kept beyond the two node references set once in the constructor.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_universal_itemViewBase : Node
	{
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_universal_itemViewBase");
		protected Node _root;
		protected Node _chip_type;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Chip_type
		{
			get { return _chip_type; }
		}


        /// <summary>
        /// Root's BoundingRect is copied and root is added as a child before the lookup, so a scene
        /// lacking a chip_type node throws ViewVerificationException after root has already been
        /// attached.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
		{
			_root = root;
			_chip_type = _root.BfSearch<Node>("chip_type");
			if(_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");

		}

		/// <summary>
		/// Each plain method builds a fresh ParamEvent inside the lambda, so the event object is
		/// created only when the marshalled action runs.
		/// </summary>
		public void chip_type_CHIP_3()
		{
		    Log.Info("Sending event chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// Passing false skips both the log line and ContextMarshaller. For example,
		/// chip_type_CHIP_3_Sync(false) calls _chip_type.StateMachine.SendEvent with "CHIP_3"
		/// before returning.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal= true)
		{
		    if(marshal)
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

		public void chip_type_CHIP_2_Sync(bool marshal= true)
		{
		    if(marshal)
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

		public void chip_type_CHIP_5_Sync(bool marshal= true)
		{
		    if(marshal)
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

		public void chip_type_CHIP_4_Sync(bool marshal= true)
		{
		    if(marshal)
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

		/// <summary>
		/// The default true argument makes chip_type_CHIP_1_Sync() log and call Marshal, so it
		/// differs from chip_type_CHIP_1 only in using Marshal rather than MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_1_Sync(bool marshal= true)
		{
		    if(marshal)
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
