/*
 * Wraps a loaded scene node to drive the state machine of its "tutorial" node by named events, and
 * exposes a "fakeBtn" node found under that tutorial node. The constructor attaches the root as a
 * child, copies its bounding rectangle and resolves both nodes in order, throwing if either is
 * missing. Each event has a plain method that logs and passes the send to
 * ContextMarshaller.MarshalAsync, and a _Sync method that uses ContextMarshaller.Marshal or, with
 * marshal false, calls SendEvent directly. _fakeBtn is only stored and exposed through FakeBtn; no
 * method here sends events to it. All sends read the cached _tutorial field.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Network;
			
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public class AlbumHlTutorialTutorialViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlTutorialTutorialViewBase");

		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Never null after a successful constructor. Every send method dereferences it without a
		/// check, and the "fakeBtn" lookup depends on it.
		/// </summary>
		protected Pulse.Scene.Node _tutorial;
		/// <summary>
		/// Exposed read-only through FakeBtn for code outside this class; nothing in this class
		/// uses it after the lookup.
		/// </summary>
		protected Pulse.Scene.Node _fakeBtn;
		public Pulse.Scene.Node SceneRoot{get{return _root;}}
		public Pulse.Scene.Node Tutorial{get{return _tutorial;}}
		public Pulse.Scene.Node FakeBtn{get{return _fakeBtn;}}
		/// <summary>
		/// Game and ContentManager come from root before the body runs, so a null root fails in the
		/// base call. Either lookup failing throws, so no instance is produced for a scene that
		/// lacks a required node.
		/// </summary>
		public AlbumHlTutorialTutorialViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Gives the wrapper the same bounds as the wrapped scene.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Only a trace entry before the base initialization.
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
		/// The order matters: "fakeBtn" is searched beneath _tutorial, not beneath root, so it must
		/// lie inside the tutorial subtree. The null check on _tutorial comes first so that the
		/// second search never runs on a null node.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_tutorial = _root.BfSearch<Pulse.Scene.Node>("tutorial");
			if(_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
			_fakeBtn = _tutorial.BfSearch<Pulse.Scene.Node>("fakeBtn");
			if(_fakeBtn == null) throw new ViewVerificationException("Can not find field _fakeBtn");
		}

		/// <summary>
		/// The closure captures this and reads _tutorial when the marshaller runs it. The method
		/// returns void and keeps no handle, so the caller cannot tell when "tutorial_9" arrives.
		/// </summary>
		public void tutorial_tutorial_9()
		{
			Log.Info("Sending event tutorial tutorial_9");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
		}

		/// <summary>
		/// With marshal true (the default), the send goes through ContextMarshaller.Marshal. With
		/// false, SendEvent runs immediately on the calling thread and nothing is logged.
		/// </summary>
		public void tutorial_tutorial_9_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_9");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9"));
			}

		}
		

		/// <summary>
		/// Only the string passed to ParamEvent identifies the event; the method name is not used
		/// when sending.
		/// </summary>
		public void tutorial_tutorial_3_end()
		{
			Log.Info("Sending event tutorial tutorial_3_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
		}

		public void tutorial_tutorial_3_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_3_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
			}

		}
		

		/// <summary>
		/// The same pair shape for "tutorial_8"; each call builds a new ParamEvent.
		/// </summary>
		public void tutorial_tutorial_8()
		{
			Log.Info("Sending event tutorial tutorial_8");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
		}

		public void tutorial_tutorial_8_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_8");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8"));
			}

		}
		

		/// <summary>
		/// The shop view in this document sends the same "tutorial_4" name, but to its own
		/// _tutorial node, so the two views do not affect each other's state machines through these
		/// methods.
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
		

		/// <summary>
		/// Sends "tutorial_9_end", which is distinct from "tutorial_9"; the state machine receives
		/// only the exact string given here.
		/// </summary>
		public void tutorial_tutorial_9_end()
		{
			Log.Info("Sending event tutorial tutorial_9_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9_end")));
		}

		public void tutorial_tutorial_9_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_9_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9_end"));
			}

		}
		

		/// <summary>
		/// The same pattern for "tutorial_1"; the methods are not declared in numeric order, and
		/// their order in the file has no effect.
		/// </summary>
		public void tutorial_tutorial_1()
		{
			Log.Info("Sending event tutorial tutorial_1");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
		}

		public void tutorial_tutorial_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_1");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
			}

		}
		

		public void tutorial_tutorial_3()
		{
			Log.Info("Sending event tutorial tutorial_3");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
		}

		/// <summary>
		/// When marshal is false, SendEvent runs right away on the calling thread, with no Log.Info
		/// entry.
		/// </summary>
		public void tutorial_tutorial_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_3");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
			}

		}
		

		/// <summary>
		/// The same pattern for "tutorial_2"; calling it twice sends two separate events.
		/// </summary>
		public void tutorial_tutorial_2()
		{
			Log.Info("Sending event tutorial tutorial_2");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
		}

		public void tutorial_tutorial_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_2");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
			}

		}
		

		/// <summary>
		/// Sends "tutorial_8_end" through MarshalAsync after logging.
		/// </summary>
		public void tutorial_tutorial_8_end()
		{
			Log.Info("Sending event tutorial tutorial_8_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8_end")));
		}

		public void tutorial_tutorial_8_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_8_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8_end"));
			}

		}
		

		/// <summary>
		/// Sends "tutorial_2_end" through MarshalAsync after logging.
		/// </summary>
		public void tutorial_tutorial_2_end()
		{
			Log.Info("Sending event tutorial tutorial_2_end");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
		}

		public void tutorial_tutorial_2_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event tutorial tutorial_2_end");
				ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
			}
			else
			{
				_tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
			}

		}
		

		/// <summary>
		/// "tutorial_4_end" also exists in the shop view; only the _tutorial node of this instance
		/// receives it.
		/// </summary>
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
		/// Logs, then passes the "tutorial_empty" send to MarshalAsync, like the other plain
		/// methods.
		/// </summary>
		public void tutorial_tutorial_empty()
		{
			Log.Info("Sending event tutorial tutorial_empty");
			ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
		}

		/// <summary>
		/// As elsewhere, only the marshalled branch writes a log entry for "tutorial_empty".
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
