/*
 * Wraps a scene node and binds two named children: the BitmapTextNode amount, exposed as Amount,
 * and the node textItemStates. Construction throws ViewVerificationException if either is missing.
 * The event methods send text_off or main_text_on to textItemStates' StateMachine, either queued
 * through ContextMarshaller.MarshalAsync or, in the _Sync forms, through ContextMarshaller.Marshal
 * or directly when marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Machines;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Shared;
using Solrivex.Network;
using MetroLog;


namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicItemxmas_magic_chips_po_itemViewBase: Node
	{
		protected Node _root;
		/// <summary>
		/// BfSearch is called with BitmapTextNode as its type argument, so the node found under
		/// amount must be of that type to be stored in this field.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Node _textItemStates;

		/// <summary>
		/// Use the property to access the SceneRoot.
		/// </summary>
		public Node SceneRoot => _root;

		public Pulse.Scene.BitmapTextNode Amount => _amount;

		public Node TextItemStates => _textItemStates;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_po_itemViewBase");

		public ChristmasMagicItemxmas_magic_chips_po_itemViewBase(Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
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
		/// Both lookups start from _root, so _root is set first. Either lookup returning null
		/// throws, so a constructed instance always has non-null Amount and TextItemStates.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._amount = this._root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
			this._textItemStates = this._root.BfSearch<Node>("textItemStates");
			if(_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
		}

		/// <summary>
		/// The method logs at Info level and then passes the SendEvent call to
		/// ContextMarshaller.MarshalAsync with Game. The event string is what the state machine of
		/// textItemStates receives.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
		}

		/// <summary>
		/// With marshal false, SendEvent runs directly on the calling thread and no log line is
		/// written; the default true goes through ContextMarshaller.Marshal.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}

		/// <summary>
		/// main_text_on has the same two forms as text_off and differs only in the event string.
		/// </summary>
		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")); });
		}

		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")); });
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}
	}
}
