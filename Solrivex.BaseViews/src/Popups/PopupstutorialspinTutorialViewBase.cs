/*
 * Wraps a loaded scene node as a spin tutorial popup and finds a "tutorial" node and a
 * "touchObject" node beneath it when constructed. The tutorial is driven by sending the string
 * events "anim", "show" and "hide" to the tutorial node's state machine. Each event has a method
 * that queues the send through ContextMarshaller.MarshalAsync, and a _Sync method that either
 * calls ContextMarshaller.Marshal or sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupstutorialspinTutorialViewBase : Pulse.Scene.Node	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupstutorialspinTutorialViewBase");
		
		
		
		
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tutorial;
		protected Pulse.Scene.Node _touchObject;

		public Pulse.Scene.Node SceneRoot
		{ 
			get => _root;
		}
		public Pulse.Scene.Node Tutorial
		{ 
			get => _tutorial;
		}
		public Pulse.Scene.Node TouchObject
		{ 
			get => _touchObject;
		}

		public PopupstutorialspinTutorialViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// touchObject is searched under _tutorial rather than root, so the tutorial node must be
		/// found first and touchObject must be its descendant. If either node is missing,
		/// ViewVerificationException is thrown.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_tutorial = _root.BfSearch<Pulse.Scene.Node>("tutorial");
			if(_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
			_touchObject = _tutorial.BfSearch<Pulse.Scene.Node>("touchObject");
			if(_touchObject == null) throw new ViewVerificationException("Can not find field _touchObject");
		}

		/// <summary>
		/// Returns without waiting, because the MarshalAsync result is discarded. The lambda reads
		/// _tutorial at the moment it executes.
		/// </summary>
		public void tutorial_anim()
		{
			Log.Info("Sending event tutorial anim");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
		/// false, it runs directly on the calling thread and skips the log.
		/// </summary>
		public void tutorial_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial anim");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim"));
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

		public void tutorial_hide()
		{
			Log.Info("Sending event tutorial hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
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


		
	}
}
