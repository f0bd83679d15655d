/*
 * Wraps a loaded scene node so that callers can drive the state machine of its "tutorial" node
 * through named events. The constructor attaches the given root as a child, copies its bounding
 * rectangle and looks up the "tutorial" node once, throwing if it is absent. Each event has two
 * methods: a plain one that logs and hands the send to ContextMarshaller.MarshalAsync, and a _Sync
 * one that goes through ContextMarshaller.Marshal or, with marshal false, calls SendEvent
 * directly. Every send reads the cached _tutorial field, so none of them can run before
 * construction has succeeded.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Network;
			
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public class AlbumHlTutorialTutorialShopViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlTutorialTutorialShopViewBase");

		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Set only in InitializeComponent and never null after a successful constructor, which is
		/// why the send methods dereference it without a check.
		/// </summary>
		protected Pulse.Scene.Node _tutorial;
		public Pulse.Scene.Node SceneRoot{get{return _root;}}
		public Pulse.Scene.Node Tutorial{get{return _tutorial;}}
		/// <summary>
		/// Game and ContentManager are read from root before the body runs, so a null root fails in
		/// the base call. The lookup comes after AddChild, and a missing "tutorial" node makes the
		/// constructor throw, so no instance is produced.
		/// </summary>
		public AlbumHlTutorialTutorialShopViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Gives this wrapper the same bounds as the scene it wraps.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace entry; the base call keeps the node's normal initialization.
		/// </summary>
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
		/// Searches beneath root for a node named exactly "tutorial"; throwing here stops a
		/// mismatched scene at construction instead of failing later with a null reference on the
		/// first send.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_tutorial = _root.BfSearch<Pulse.Scene.Node>("tutorial");
			if(_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
		}

		/// <summary>
		/// The closure captures this and reads _tutorial when it runs, not when it is queued. The
		/// method returns void and keeps no handle, so the caller cannot tell when the event
		/// arrives.
		/// </summary>
		public void tutorial_tutorial_5_end()
		{
			Log.Info("Sending event tutorial tutorial_5_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
		}

		/// <summary>
		/// With marshal true (the default), the send goes through ContextMarshaller.Marshal. With
		/// false, SendEvent runs at once on the calling thread and no log entry is written.
		/// </summary>
		public void tutorial_tutorial_5_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_5_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
			}

		}
		

		/// <summary>
		/// Only the event string sets these pairs apart; renaming a method does not change the
		/// event it sends.
		/// </summary>
		public void tutorial_tutorial_5()
		{
			Log.Info("Sending event tutorial tutorial_5");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
		}

		public void tutorial_tutorial_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_5");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
			}

		}
		

		/// <summary>
		/// The same pair shape for "tutorial_4"; each call builds a new ParamEvent.
		/// </summary>
		public void tutorial_tutorial_4()
		{
			Log.Info("Sending event tutorial tutorial_4");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
		}

		public void tutorial_tutorial_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_4");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
			}

		}
		

		public void tutorial_tutorial_6()
		{
			Log.Info("Sending event tutorial tutorial_6");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
		}

		public void tutorial_tutorial_6_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_6");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
			}

		}
		

		public void tutorial_tutorial_4_end()
		{
			Log.Info("Sending event tutorial tutorial_4_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
		}

		public void tutorial_tutorial_4_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_4_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
			}

		}
		

		/// <summary>
		/// The names "tutorial_4_end" and "tutorial_empty" here also appear in the tutorial view in
		/// this document, each sent to that view's own _tutorial node.
		/// </summary>
		public void tutorial_tutorial_6_end()
		{
			Log.Info("Sending event tutorial tutorial_6_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end")));
		}

		public void tutorial_tutorial_6_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_6_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end"));
			}

		}
		

		public void tutorial_tutorial_empty()
		{
			Log.Info("Sending event tutorial tutorial_empty");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
		}

		/// <summary>
		/// Like the other _Sync methods, the unmarshalled branch skips Log.Info, so only marshalled
		/// sends leave a trace of "tutorial_empty".
		/// </summary>
		public void tutorial_tutorial_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_empty");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
			}

		}
		
	}
			
}
