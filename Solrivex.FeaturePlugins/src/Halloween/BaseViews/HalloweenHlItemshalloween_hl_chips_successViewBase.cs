/*
 * Wraps a loaded scene subtree, looks up its amount text node and its chip_type node in the
 * constructor, and drives chip_type's state machine by sending it the named events CHIP_1 to
 * CHIP_5. Each event has two callers. The plain method logs and passes the send to
 * ContextMarshaller.MarshalAsync with the Game. The _Sync method takes a flag that picks
 * ContextMarshaller.Marshal or a direct send on the calling thread. Amount is exposed, but this
 * class never writes to it.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_successViewBase : Node
	{
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_successViewBase");
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _chip_type;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public BitmapTextNode Amount
		{
			get { return _amount; }
		}
		public Node Chip_type
		{
			get { return _chip_type; }
		}


        /// <summary>
        /// Shares root's game and content manager and copies its BoundingRect before adopting root
        /// as a child. The lookups then run, so a missing amount or chip_type node makes
        /// construction throw.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_successViewBase(Node root) : base(root.Game, root.ContentManager)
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

        /// <summary>
        /// Both lookups must succeed, and they run in order, so a scene missing both nodes reports
        /// only _amount.
        /// </summary>
        private void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Node>("chip_type");
			if(_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");

		}

		public void chip_type_CHIP_3()
		{
		    Log.Info("Sending event chip_type CHIP_3");
			// The lambda reads _chip_type when ContextMarshaller invokes it, not when this method
			// is called.
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// With marshal true this logs and routes the send through Marshal. With false it sends
		/// straight from the calling thread and writes no log line, so chip_type_CHIP_3_Sync(false)
		/// puts ParamEvent "CHIP_3" on the state machine with nothing logged.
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
		/// Methods exist only for CHIP_1 through CHIP_5, so any other chip state needs a new pair
		/// that follows the same pattern.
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
