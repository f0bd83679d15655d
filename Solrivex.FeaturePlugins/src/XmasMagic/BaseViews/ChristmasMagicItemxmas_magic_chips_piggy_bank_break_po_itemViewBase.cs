/*
 * Wraps a scene node and binds one named child, textItemStates, throwing ViewVerificationException
 * if the node is missing. Four public methods send the events text_off and main_text_on to that
 * child's StateMachine. Each event has a queued form through ContextMarshaller.MarshalAsync and a
 * _Sync form that uses ContextMarshaller.Marshal, or sends directly when marshal is false.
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
	public class ChristmasMagicItemxmas_magic_chips_piggy_bank_break_po_itemViewBase: Node
	{
		protected Node _root;
		protected Node _textItemStates;

		/// <summary>
		/// Use the property to access the SceneRoot.
		/// </summary>
		public Node SceneRoot => _root;

		public Node TextItemStates => _textItemStates;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_piggy_bank_break_po_itemViewBase");

		public ChristmasMagicItemxmas_magic_chips_piggy_bank_break_po_itemViewBase(Node root): base(root.Game, root.ContentManager)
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
		/// The lookup starts from _root, so _root must be assigned first. After this method
		/// returns, _textItemStates is non-null, so the event methods need no null checks.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._textItemStates = this._root.BfSearch<Node>("textItemStates");
			if(_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
		}

		/// <summary>
		/// The method logs at Info level and then passes a lambda to ContextMarshaller.MarshalAsync
		/// together with Game; the event name inside the lambda is what the state machine receives.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
		}

		/// <summary>
		/// Passing marshal false calls SendEvent on the current thread and writes no log line; the
		/// default true goes through ContextMarshaller.Marshal instead.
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
		/// main_text_on mirrors text_off in both forms, and only the event string differs.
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
