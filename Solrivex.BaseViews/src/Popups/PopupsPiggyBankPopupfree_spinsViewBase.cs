/*
 * Wraps a loaded scene subtree as a popup view with a count text node and a round node whose state
 * machine takes the string events 1, 2 and 3. The constructor adopts the root as a child, copies
 * its bounding rectangle and binds both nodes by name, throwing ViewVerificationException if
 * either is missing. Each round number has a method that sends through
 * ContextMarshaller.MarshalAsync and a _Sync method that uses ContextMarshaller.Marshal, or calls
 * SendEvent directly when marshal is false.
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
	public class PopupsPiggyBankPopupfree_spinsViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupfree_spinsViewBase");

		protected Pulse.Scene.Node _root;
		protected BitmapTextNode _count;
		protected Pulse.Scene.Node _round;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		public BitmapTextNode Count { get { return _count; } }
		public Pulse.Scene.Node Round { get { return _round; } }

		public PopupsPiggyBankPopupfree_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// count is looked up before round, so if count is missing the exception leaves _round
		/// null.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{

			_root = root;
			_count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
			if (_count == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count"); }


			_round = _root.BfSearch<Pulse.Scene.Node>("round");
			if (_round == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round"); }




		}

		/// <summary>
		/// The round number travels as a string, 3, wrapped in ParamEvent and sent from the
		/// delegate passed to MarshalAsync with Game as context.
		/// </summary>
		public void round_3()
		{
			Log.Info($"Sending event round 3");
			ContextMarshaller.MarshalAsync(Game, delegate { _round.StateMachine.SendEvent(new ParamEvent<string>("3")); });
		}

		/// <summary>
		/// With the default marshal true, this logs and sends through Marshal. With false it sends
		/// 3 directly without logging, on whatever thread the caller is on.
		/// </summary>
		public void round_3_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event round 3");
				ContextMarshaller.Marshal(Game, delegate { _round.StateMachine.SendEvent(new ParamEvent<string>("3")); });
			} else {
				_round.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
		}


		/// <summary>
		/// Same as round_3 with the string 2.
		/// </summary>
		public void round_2()
		{
			Log.Info($"Sending event round 2");
			ContextMarshaller.MarshalAsync(Game, delegate { _round.StateMachine.SendEvent(new ParamEvent<string>("2")); });
		}

		public void round_2_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event round 2");
				ContextMarshaller.Marshal(Game, delegate { _round.StateMachine.SendEvent(new ParamEvent<string>("2")); });
			} else {
				_round.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
		}


		/// <summary>
		/// Same as round_3 with the string 1.
		/// </summary>
		public void round_1()
		{
			Log.Info($"Sending event round 1");
			ContextMarshaller.MarshalAsync(Game, delegate { _round.StateMachine.SendEvent(new ParamEvent<string>("1")); });
		}

		public void round_1_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info($"Sending event round 1");
				ContextMarshaller.Marshal(Game, delegate { _round.StateMachine.SendEvent(new ParamEvent<string>("1")); });
			} else {
				_round.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
		}





	}

}
