/*
 * Wraps a loaded scene node as a tutorial popup and finds a required "tutorial" node when
 * constructed. The tutorial is driven by sending the string events "hide", "show" and "hidden" to
 * that node's state machine. Each event has an asynchronous method based on
 * ContextMarshaller.MarshalAsync and a _Sync method that marshals with ContextMarshaller.Marshal
 * or sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupstutorialXPTutorialViewBase : Pulse.Scene.Node	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupstutorialXPTutorialViewBase");
		
		
		
		
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tutorial;

		public Pulse.Scene.Node SceneRoot
		{ 
			get => _root;
		}
		public Pulse.Scene.Node Tutorial
		{ 
			get => _tutorial;
		}

		public PopupstutorialXPTutorialViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// A missing "tutorial" node throws ViewVerificationException. The event methods below can
		/// therefore dereference _tutorial on any constructed instance.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_tutorial = _root.BfSearch<Pulse.Scene.Node>("tutorial");
			if(_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
		}

		/// <summary>
		/// Queues the send and returns at once. The MarshalAsync result is discarded, so the caller
		/// cannot observe when the event is delivered.
		/// </summary>
		public void tutorial_hide()
		{
			Log.Info("Sending event tutorial hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
		/// false, the event goes straight to the state machine on the calling thread and no log
		/// entry is written.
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
		/// Sends "hidden", which is a distinct event name from "hide".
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
