/*
 * Wraps a loaded scene subtree as a popup view with an amount text node and a chip_type node whose
 * state machine is driven by named string events. Construction copies the root's bounds, adds the
 * root as a child and binds both nodes by name, throwing ViewVerificationException if either is
 * absent. Each event name has two entry points. One passes the send to
 * ContextMarshaller.MarshalAsync. The _Sync one uses ContextMarshaller.Marshal or, when marshal is
 * false, calls SendEvent directly on the calling thread. Every event method uses _chip_type, which
 * the constructor sets once.
 */
#region Using Statements


using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;

#endregion

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankPopupcash_in_vegas_chipsViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupcash_in_vegas_chipsViewBase");

		protected Pulse.Scene.Node _root;
		protected BitmapTextNode _amount;
		protected Pulse.Scene.Node _chip_type;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		public BitmapTextNode Amount { get { return _amount; } }
		public Pulse.Scene.Node Chip_type { get { return _chip_type; } }

		/// <summary>
		/// The base node is built from the root's Game and ContentManager, so this view shares them
		/// with the root. The root is added as a child before the name lookups, so a failed lookup
		/// throws after attachment.
		/// </summary>
		public PopupsPiggyBankPopupcash_in_vegas_chipsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Fields are bound in order, amount and then chip_type. The first missing node stops the
		/// method, leaving any later field unset, and the exception message names the field rather
		/// than the scene name.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{

			_root = root;
			_amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_amount == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount"); }


			_chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
			if (_chip_type == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chip_type"); }




		}

		/// <summary>
		/// The log line runs on the caller's thread. The chips_9 event itself is sent from inside
		/// the delegate given to MarshalAsync with Game as its context, not from this method's
		/// body.
		/// </summary>
		public void chip_type_chips_9()
		{
			Log.Info($"Sending event chip_type chips_9");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("chips_9")); });
		}

		/// <summary>
		/// With marshal true this logs and sends through ContextMarshaller.Marshal. With marshal
		/// false it skips both the log and the marshaller and calls SendEvent directly, so the send
		/// runs on whatever thread calls it.
		/// </summary>
		public void chip_type_chips_9_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type chips_9");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("chips_9")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("chips_9"));
			}
		}


		/// <summary>
		/// Same pattern as chip_type_chips_9, sending the string MEDIUM. Every pair below differs
		/// only in the literal passed to ParamEvent and in the log text.
		/// </summary>
		public void chip_type_MEDIUM()
		{
			Log.Info($"Sending event chip_type MEDIUM");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("MEDIUM")); });
		}

		public void chip_type_MEDIUM_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type MEDIUM");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("MEDIUM")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("MEDIUM"));
			}
		}


		/// <summary>
		/// Sends CHIP_1 through MarshalAsync. The CHIP_1 to CHIP_5 pairs each carry their own
		/// literal.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info($"Sending event chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); });
		}

		public void chip_type_CHIP_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type CHIP_1");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}


		/// <summary>
		/// Sends CHIP_3 the same way; the CHIP_n pairs are not in numeric order here.
		/// </summary>
		public void chip_type_CHIP_3()
		{
			Log.Info($"Sending event chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); });
		}

		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type CHIP_3");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}


		public void chip_type_CHIP_2()
		{
			Log.Info($"Sending event chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); });
		}

		public void chip_type_CHIP_2_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type CHIP_2");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}


		/// <summary>
		/// Sends CHIP_5 through MarshalAsync with Game as the context.
		/// </summary>
		public void chip_type_CHIP_5()
		{
			Log.Info($"Sending event chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); });
		}

		public void chip_type_CHIP_5_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type CHIP_5");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}


		public void chip_type_CHIP_4()
		{
			Log.Info($"Sending event chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); });
		}

		public void chip_type_CHIP_4_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type CHIP_4");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}


		/// <summary>
		/// Sends HIGH. HIGH, HIGHEST, MEDIUM and LOW are separate events from the CHIP_n ones.
		/// </summary>
		public void chip_type_HIGH()
		{
			Log.Info($"Sending event chip_type HIGH");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGH")); });
		}

		public void chip_type_HIGH_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type HIGH");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGH")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGH"));
			}
		}


		/// <summary>
		/// Sends HIGHEST through MarshalAsync, logging before the send is handed off.
		/// </summary>
		public void chip_type_HIGHEST()
		{
			Log.Info($"Sending event chip_type HIGHEST");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGHEST")); });
		}

		public void chip_type_HIGHEST_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type HIGHEST");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGHEST")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGHEST"));
			}
		}


		public void chip_type_LOW()
		{
			Log.Info($"Sending event chip_type LOW");
			ContextMarshaller.MarshalAsync(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("LOW")); });
		}

		/// <summary>
		/// Passing false skips logging entirely, so a direct LOW send leaves no Info entry.
		/// </summary>
		public void chip_type_LOW_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event chip_type LOW");
				ContextMarshaller.Marshal(Game, delegate { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("LOW")); });
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("LOW"));
			}
		}





	}

}
