/*
 * Wraps a loaded scene subtree as a lock view. The constructor adopts the given root as a child
 * and finds four named nodes, all searched beneath the Modes node, throwing
 * ViewVerificationException at the first one missing. The public methods send fixed string events
 * to the state machines of Modes and lockNumberStates. Each event has two forms: one hands the
 * send to ContextMarshaller.MarshalAsync, and a _Sync form either uses ContextMarshaller.Marshal
 * or, with marshal false, sends directly without logging. The coin holder and text nodes are only
 * exposed through properties, and no method here changes them. No events are raised and Dispose is
 * not overridden.
 */
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlpuzzleLockViewBase: Pulse.Scene.Node
	{

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlpuzzleLockViewBase");

		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		/// <summary>
		/// Exposed only through LockCoinsHolder; nothing in this class adds to it or reads it.
		/// </summary>
		protected Pulse.Scene.Node _lockCoinsHolder;
		protected Pulse.Scene.BitmapTextNode _lockPuzzleText;
		/// <summary>
		/// Receives the lock_1 to lock_4 events below; although it is a ColorCorrectionNode, only
		/// its StateMachine is used here.
		/// </summary>
		protected Pulse.Scene.ColorCorrectionNode _lockNumberStates;


		public Pulse.Scene.Node SceneRoot
		{
			get{ return _root; }
		}

		public Pulse.Scene.Node Modes
		{
			get{ return _modes; }
		}

		public Pulse.Scene.Node LockCoinsHolder
		{
			get{ return _lockCoinsHolder; }
		}

		public Pulse.Scene.BitmapTextNode LockPuzzleText
		{
			get{ return _lockPuzzleText; }
		}

		public Pulse.Scene.ColorCorrectionNode LockNumberStates
		{
			get{ return _lockNumberStates; }
		}

		
		/// <summary>
		/// Takes its Game, ContentManager and BoundingRect from root, and attaches root before any
		/// lookup, so a failed lookup throws after the subtree is already a child.
		/// </summary>
		public PuzzleHlpuzzleLockViewBase(Pulse.Scene.Node root):base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize ();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}


		/// <summary>
		/// Lookups run in field order and stop at the first missing node, so any later fields stay
		/// null after a throw; every node except _modes must sit below Modes.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{ 
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_lockCoinsHolder = _modes.BfSearch<Pulse.Scene.Node>("lockCoinsHolder");
			if (_lockCoinsHolder == null) throw new ViewVerificationException("Can not find field _lockCoinsHolder");
			_lockPuzzleText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("lockPuzzleText");
			if (_lockPuzzleText == null) throw new ViewVerificationException("Can not find field _lockPuzzleText");
			_lockNumberStates = _modes.BfSearch<Pulse.Scene.ColorCorrectionNode>("lockNumberStates");
			if (_lockNumberStates == null) throw new ViewVerificationException("Can not find field _lockNumberStates");
		}

		
		/// <summary>
		/// Each Modes method sends one named event; whether a state changes depends on the state
		/// machine set up in the scene, which nothing here checks.
		/// </summary>
		public void Modes_lock_anim_close()
		{
			Log.Info("Sending event Modes lock_anim_close");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_anim_close")));
		}
		/// <summary>
		/// Example: Modes_lock_anim_close_Sync(false) sends "lock_anim_close" immediately on the
		/// calling thread with no log line, while the default true logs first and routes the same
		/// send through ContextMarshaller.Marshal with Game.
		/// </summary>
		public void Modes_lock_anim_close_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes lock_anim_close");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_anim_close")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_anim_close"));
			}
		}

		public void Modes_lock_static_close()
		{
			Log.Info("Sending event Modes lock_static_close");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_static_close")));
		}
		public void Modes_lock_static_close_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes lock_static_close");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_static_close")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_static_close"));
			}
		}

		public void Modes_lock_anim_open()
		{
			Log.Info("Sending event Modes lock_anim_open");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_anim_open")));
		}
		public void Modes_lock_anim_open_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes lock_anim_open");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_anim_open")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_anim_open"));
			}
		}

		public void Modes_lock_open_hide_anim()
		{
			Log.Info("Sending event Modes lock_open_hide_anim");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_open_hide_anim")));
		}
		public void Modes_lock_open_hide_anim_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes lock_open_hide_anim");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_open_hide_anim")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_open_hide_anim"));
			}
		}

		public void Modes_lock_static_open()
		{
			Log.Info("Sending event Modes lock_static_open");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_static_open")));
		}
		public void Modes_lock_static_open_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes lock_static_open");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_static_open")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_static_open"));
			}
		}

		
		/// <summary>
		/// The four lockNumberStates methods differ only in the event string, lock_1 through
		/// lock_4; callers choose which one to invoke, because no method here maps a number to an
		/// event name.
		/// </summary>
		public void lockNumberStates_lock_4()
		{
			Log.Info("Sending event lockNumberStates lock_4");
			ContextMarshaller.MarshalAsync(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_4")));
		}
		public void lockNumberStates_lock_4_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event lockNumberStates lock_4");
				ContextMarshaller.Marshal(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_4")));
			} else {
				_lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_4"));
			}
		}

		public void lockNumberStates_lock_2()
		{
			Log.Info("Sending event lockNumberStates lock_2");
			ContextMarshaller.MarshalAsync(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_2")));
		}
		public void lockNumberStates_lock_2_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event lockNumberStates lock_2");
				ContextMarshaller.Marshal(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_2")));
			} else {
				_lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_2"));
			}
		}

		public void lockNumberStates_lock_3()
		{
			Log.Info("Sending event lockNumberStates lock_3");
			ContextMarshaller.MarshalAsync(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_3")));
		}
		public void lockNumberStates_lock_3_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event lockNumberStates lock_3");
				ContextMarshaller.Marshal(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_3")));
			} else {
				_lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_3"));
			}
		}

		public void lockNumberStates_lock_1()
		{
			Log.Info("Sending event lockNumberStates lock_1");
			ContextMarshaller.MarshalAsync(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_1")));
		}
		public void lockNumberStates_lock_1_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event lockNumberStates lock_1");
				ContextMarshaller.Marshal(Game, ()=> _lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_1")));
			} else {
				_lockNumberStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("lock_1"));
			}
		}
	}
}
