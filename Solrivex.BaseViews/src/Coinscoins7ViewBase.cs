/*
 * Presents a scene root as a view node and drives its state machine with four string events:
 * "start", "move", "end" and "default". Construction copies the root's bounds, adds the root as a
 * child and resolves main, then end and start within main, throwing ViewVerificationException if
 * one is missing. Each event has a method that posts through ContextMarshaller.MarshalAsync with
 * the Game. It also has a _Sync form that uses ContextMarshaller.Marshal, or sends inline when
 * marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Actions;
using MetroLog;

using Pulse.Events;

using Solrivex.Common;

#pragma warning disable 1591

namespace Solrivex.BaseViews
{
	public class Coinscoins7ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Coinscoins7ViewBase");

		protected Node _root;
		public Node SceneRoot => _root;


		protected Node _main;
		public Node Main => _main;


		protected Node _end;
		public Node End => _end;


		protected Node _start;
		public Node Start => _start;



		/// <summary>
		/// root.Game and root.ContentManager feed the base constructor, so this node gets the
		/// root's game and content manager, and a null root throws there.
		/// </summary>
		public Coinscoins7ViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;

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
		/// Fields are set in order and each is checked at once, so a failure leaves the later
		/// fields null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_main = _root.BfSearch<Node>("main");
			if(_main == null )throw new Common.View.ViewVerificationException("Can not find field _main");
			_end = _main.BfSearch<Node>("end");
			if(_end == null )throw new Common.View.ViewVerificationException("Can not find field _end");
			_start = _main.BfSearch<Node>("start");
			if(_start == null )throw new Common.View.ViewVerificationException("Can not find field _start");
		}

		/// <summary>
		/// Every call builds a new ParamEvent and targets _root's state machine, not this node's
		/// own.
		/// </summary>
		public void Root_start()
		{
			Log.Info("Sending event Root start");
			ContextMarshaller.MarshalAsync(Game, () =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("start")));
		}
		
		public void Root_start_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root start");
				ContextMarshaller.Marshal(Game, () =>
                _root.StateMachine.SendEvent(new ParamEvent<string>("start")));
            }
			else {
				
				_root.StateMachine.SendEvent(new ParamEvent<string>("start"));
				
			}
		}

		public void Root_move()
		{
			Log.Info("Sending event Root move");
			ContextMarshaller.MarshalAsync(Game, () =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("move")));
		}
		
		public void Root_move_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root move");
				ContextMarshaller.Marshal(Game, () =>
                _root.StateMachine.SendEvent(new ParamEvent<string>("move")));
            }
			else {
				
				// This inline branch sends on the calling thread without logging.
				_root.StateMachine.SendEvent(new ParamEvent<string>("move"));
				
			}
		}

		public void Root_end()
		{
			Log.Info("Sending event Root end");
			ContextMarshaller.MarshalAsync(Game, () =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("end")));
		}
		
		public void Root_end_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root end");
				ContextMarshaller.Marshal(Game, () =>
                _root.StateMachine.SendEvent(new ParamEvent<string>("end")));
            }
			else {
				
				_root.StateMachine.SendEvent(new ParamEvent<string>("end"));
				
			}
		}

		public void Root_default()
		{
			Log.Info("Sending event Root default");
			ContextMarshaller.MarshalAsync(Game, () =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void Root_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event Root default");
				ContextMarshaller.Marshal(Game, () =>
                _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
			else {
				
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
				
			}
		}

	}
}
