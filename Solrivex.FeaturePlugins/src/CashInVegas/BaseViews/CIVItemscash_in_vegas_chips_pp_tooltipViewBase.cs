using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>
	/// The tooltip wrapper needs the same two parts as the pp item, "amount" and "chip_type", and
	/// sends the same five chip events.
	/// </summary>
	public class CIVItemscash_in_vegas_chips_pp_tooltipViewBase : Node
	{
	#region logger
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_pp_tooltipViewBase");
	#endregion

	#region appearance events
	#endregion

	#region set fields
	#endregion

	#region properties
		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected BitmapTextNode _amount;
		public BitmapTextNode Amount { get { return _amount; } }
		
		protected Node _chip_type;
		public Node Chip_type { get { return _chip_type; } }
		
	#endregion

	#region confg functions

		/// <summary>
		/// Game and content manager come from the root, so a root with no game cannot be wrapped.
		/// </summary>
		public CIVItemscash_in_vegas_chips_pp_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copying bounds first keeps the wrapper the same size as the scene it adopts as a
			// child.
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			// A missing part throws ViewVerificationException here, so no half-built tooltip is
			// returned.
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
		/// Names are matched breadth-first from the root, so the shallowest matching node is used.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._amount = this._root.BfSearch<BitmapTextNode>("amount");
			if (this._amount == null)
				throw new ViewVerificationException("Can not find field " + "_amount");

			this._chip_type = this._root.BfSearch<Node>("chip_type");
			if (this._chip_type == null)
				throw new ViewVerificationException("Can not find field " + "_chip_type");

		}
		// the event CHIP_3 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			// The event is queued onto the game's thread, so the tooltip may still show the old
			// chip right after this call.
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			// The false branch skips marshalling and logging, so use it only on the node's own
			// thread.
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_3");
				ContextMarshaller.Marshal(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else
			{
				this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}
		
		// the event CHIP_2 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_2");
				ContextMarshaller.Marshal(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else
			{
				this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}
		
		// the event CHIP_5 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_5");
				ContextMarshaller.Marshal(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else
			{
				this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}
		
		// the event CHIP_4 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_4");
				ContextMarshaller.Marshal(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else
			{
				this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}
		
		// the event CHIP_1 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_1");
				ContextMarshaller.Marshal(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else
			{
				this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}
		
	#endregion
	}
}
