/*
 * Wraps a loaded scene subtree as a popup view with a count text node and an xp_booster_type node
 * whose state machine takes the string events big and small. The constructor attaches the root,
 * copies its bounds and binds both nodes by name, throwing ViewVerificationException if either is
 * missing. Each event has an asynchronous method routed through ContextMarshaller.MarshalAsync and
 * a _Sync method that uses ContextMarshaller.Marshal, or sends directly when marshal is false.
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
	public class PopupsPiggyBankPopupexperience_boosterViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupexperience_boosterViewBase");

		protected Pulse.Scene.Node _root;
		protected BitmapTextNode _count;
		protected Pulse.Scene.Node _xp_booster_type;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		public BitmapTextNode Count { get { return _count; } }
		public Pulse.Scene.Node Xp_booster_type { get { return _xp_booster_type; } }

		/// <summary>
		/// The root must already carry Game and ContentManager, since the base node is built from
		/// them before anything else runs.
		/// </summary>
		public PopupsPiggyBankPopupexperience_boosterViewBase(Node root) : base(root.Game, root.ContentManager)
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



		private void InitializeComponent(Pulse.Scene.Node root)
		{

			_root = root;
			_count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
			if (_count == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count"); }


			_xp_booster_type = _root.BfSearch<Pulse.Scene.Node>("xp_booster_type");
			if (_xp_booster_type == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xp_booster_type"); }




		}

		/// <summary>
		/// Logs, then hands a delegate that sends big to MarshalAsync, so the state machine
		/// receives the event from within that delegate.
		/// </summary>
		public void xp_booster_type_big()
		{
			Log.Info($"Sending event xp_booster_type big");
			ContextMarshaller.MarshalAsync(Game, delegate { _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("big")); });
		}

		/// <summary>
		/// Only the marshalled branch logs; with marshal false, big goes straight to SendEvent on
		/// the calling thread.
		/// </summary>
		public void xp_booster_type_big_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event xp_booster_type big");
				ContextMarshaller.Marshal(Game, delegate { _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("big")); });
			} else {
				_xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("big"));
			}
		}


		/// <summary>
		/// Mirrors xp_booster_type_big, sending small instead.
		/// </summary>
		public void xp_booster_type_small()
		{
			Log.Info($"Sending event xp_booster_type small");
			ContextMarshaller.MarshalAsync(Game, delegate { _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("small")); });
		}

		public void xp_booster_type_small_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event xp_booster_type small");
				ContextMarshaller.Marshal(Game, delegate { _xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("small")); });
			} else {
				_xp_booster_type.StateMachine.SendEvent(new ParamEvent<string>("small"));
			}
		}





	}

}
