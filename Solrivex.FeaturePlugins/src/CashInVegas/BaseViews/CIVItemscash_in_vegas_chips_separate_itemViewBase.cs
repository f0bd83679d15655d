using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>
	/// This wrapper has only a chip state node, with no amount text, so its scene needs just
	/// "chip_type".
	/// </summary>
	public class CIVItemscash_in_vegas_chips_separate_itemViewBase : Node
	{
	#region logger
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_separate_itemViewBase");
	#endregion

	#region appearance events
	#endregion

	#region set fields
	#endregion

	#region properties
		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected Node _chip_type;
		public Node Chip_type { get { return _chip_type; } }
		
	#endregion

	#region confg functions

		/// <summary>
		/// The wrapper is built on the root's game and content manager, which must already be set.
		/// </summary>
		public CIVItemscash_in_vegas_chips_separate_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Bounds are copied from the root so the wrapper and its single child cover the same
			// area.
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			// Construction throws if "chip_type" is absent, so Chip_type is never null on a built
			// wrapper.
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
		/// Breadth-first search picks the shallowest node named "chip_type".
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._chip_type = this._root.BfSearch<Node>("chip_type");
			if (this._chip_type == null)
				throw new ViewVerificationException("Can not find field " + "_chip_type");

		}
		// the event CHIP_3 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			// Queued through MarshalAsync, so the chip change happens later on the game's thread.
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			// Setting marshal to false sends directly on the caller's thread without the log line.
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
