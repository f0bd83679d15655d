/*
 * Wraps a loaded scene node as a tutorial popup and finds a "tutorial" node and an "hoursTxt" text
 * node beneath it when constructed. Callers drive the tutorial by sending the named events "hide",
 * "show" and "hidden" to the tutorial node's state machine. Each event has a method that queues
 * the send through ContextMarshaller.MarshalAsync, and a _Sync method that either calls
 * ContextMarshaller.Marshal or sends the event directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupstutorialTreasureTutorialViewBase : Pulse.Scene.Node	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupstutorialTreasureTutorialViewBase");
		
		
		
		
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tutorial;
		protected Pulse.Scene.BitmapTextNode _hoursTxt;

		public Pulse.Scene.Node SceneRoot
		{ 
			get => _root;
		}
		public Pulse.Scene.Node Tutorial
		{ 
			get => _tutorial;
		}
		public Pulse.Scene.BitmapTextNode HoursTxt
		{ 
			get => _hoursTxt;
		}

		public PopupstutorialTreasureTutorialViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// The order matters: hoursTxt is searched under _tutorial, not under root, so _tutorial
		/// must be found first and hoursTxt must sit beneath the tutorial node. If either node is
		/// missing, ViewVerificationException is thrown.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_tutorial = _root.BfSearch<Pulse.Scene.Node>("tutorial");
			if(_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
			_hoursTxt = _tutorial.BfSearch<Pulse.Scene.BitmapTextNode>("hoursTxt");
			if(_hoursTxt == null) throw new ViewVerificationException("Can not find field _hoursTxt");
		}

		/// <summary>
		/// Does not wait for the send. The result of MarshalAsync is discarded, and the lambda
		/// reads _tutorial when it runs rather than when this method is called.
		/// </summary>
		public void tutorial_hide()
		{
			Log.Info("Sending event tutorial hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// When marshal is true, the send goes through ContextMarshaller.Marshal and is logged.
		/// When it is false, the event is sent directly on the calling thread and nothing is
		/// logged.
		/// </summary>
		public void tutorial_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial hide");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void tutorial_show()
		{
			Log.Info("Sending event tutorial show");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void tutorial_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial show");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Sends "hidden", which is a separate event name from "hide"; the state machine receives
		/// the exact string.
		/// </summary>
		public void tutorial_hidden()
		{
			Log.Info("Sending event tutorial hidden");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden")));
		}
		public void tutorial_hidden_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial hidden");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden"));
			}
		}


		
	}
}
