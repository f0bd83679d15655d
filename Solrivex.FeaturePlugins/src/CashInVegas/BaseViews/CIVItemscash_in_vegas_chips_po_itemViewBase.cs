using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>
	/// Wraps a loaded scene root, finds its amount text, text state node and chip state node, and
	/// sends named state events to those nodes.
	/// </summary>
	public class CIVItemscash_in_vegas_chips_po_itemViewBase : Node
	{
	#region logger
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_po_itemViewBase");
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
		
		protected Node _textItemStates;
		public Node TextItemStates { get { return _textItemStates; } }
		
		protected Node _chip_type;
		public Node Chip_type { get { return _chip_type; } }
		
	#endregion

	#region confg functions

		/// <summary>
		/// The wrapper takes the root's game and content manager, so it must be built from a root
		/// already attached to a game.
		/// </summary>
		public CIVItemscash_in_vegas_chips_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The bounds are copied before the root becomes a child, so the wrapper occupies the
			// same area as the scene it wraps.
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			// Lookup runs last and throws if any named part is missing, so a scene without
			// "amount", "textItemStates" or "chip_type" never produces a usable wrapper.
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
		/// Each part is found by breadth-first name search under the root, so the nearest node with
		/// that name wins if a name is repeated deeper in the scene.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._amount = this._root.BfSearch<BitmapTextNode>("amount");
			if (this._amount == null)
				throw new ViewVerificationException("Can not find field " + "_amount");

			this._textItemStates = this._root.BfSearch<Node>("textItemStates");
			if (this._textItemStates == null)
				throw new ViewVerificationException("Can not find field " + "_textItemStates");

			this._chip_type = this._root.BfSearch<Node>("chip_type");
			if (this._chip_type == null)
				throw new ViewVerificationException("Can not find field " + "_chip_type");

		}
		// the event text_off can be fired from the thread that is different from "main" thread of Node
        // so, _textItemStates.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._textItemStates
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			// The event is only queued here, so its state change may not have happened when this
			// method returns.
			ContextMarshaller.MarshalAsync(Game, () => this._textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			// Pass false only when already on the node's own thread, since that path calls the
			// state machine directly with no marshalling and no log line.
			if (marshal)
			{
				Log.Info("Sending event textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => this._textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				this._textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}
		
		// the event main_text_on can be fired from the thread that is different from "main" thread of Node
        // so, _textItemStates.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._textItemStates
		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => this._textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => this._textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				this._textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}
		
		// the event CHIP_3 can be fired from the thread that is different from "main" thread of Node
        // so, _chip_type.StateMachine.SendEvent should be marshaled to the "main" thread of the Node this._chip_type
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			// The chip methods differ only in the event name, so a new chip state needs both a
			// queued and a synchronous method.
			ContextMarshaller.MarshalAsync(Game, () => this._chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}
		
		// Same as above except exception is throw if event can not be queued
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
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
