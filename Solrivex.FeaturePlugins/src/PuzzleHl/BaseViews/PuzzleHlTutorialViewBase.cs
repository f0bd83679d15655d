/*
 * Wraps a tutorial scene so callers can drive it by name. The constructor takes the game and
 * content manager from the given root, copies its bounds, adopts the root as a child and then
 * looks up "Modes" with BfSearch. Each tutorial step has two methods: one queues the send through
 * ContextMarshaller.MarshalAsync, and a _Sync twin either goes through ContextMarshaller.Marshal
 * or, with marshal false, calls SendEvent directly. The only shared state is _root and _modes.
 * Both are assigned once during construction and read by every step method.
 */
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	/// <summary>
	/// View over the tutorial scene. Only "Modes" is required, and every tutorial step is an event
	/// on its state machine.
	/// </summary>
	public class PuzzleHlTutorialViewBase: Pulse.Scene.Node
	{

		/// <summary>
		/// Static, so every instance writes to one logger. Lifecycle hooks log at Trace and event
		/// sends log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlTutorialViewBase");

		/// <summary>
		/// Holds the same node that was passed to the constructor, which by then is also a child of
		/// this node. SceneRoot exposes it as is.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Assigned only in InitializeComponent. A constructed instance always has it non-null,
		/// because a failed lookup throws out of the constructor.
		/// </summary>
		protected Pulse.Scene.Node _modes;


		public Pulse.Scene.Node SceneRoot
		{
			get{ return _root; }
		}

		public Pulse.Scene.Node Modes
		{
			get{ return _modes; }
		}

		
		/// <summary>
		/// The root is attached before the "Modes" lookup, so a failure throws after reparenting.
		/// </summary>
		public PuzzleHlTutorialViewBase(Pulse.Scene.Node root):base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The bounds are copied once, so later changes to the root's bounds do not move or
			// resize this node.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// _root and _modes are assigned here, so no step method can be used until the
			// constructor returns.
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			// The base call must stay. Without it the base node's own initialization would be
			// skipped and only the trace would remain.
			base.OnInitialize ();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}


		/// <summary>
		/// A missing "Modes" node throws here rather than failing later when an event is sent.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{ 
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		}

		
		/// <summary>
		/// Each step method sends one named event. Which step follows which is decided by the
		/// scene's state machine, not by this class. The async form returns before the step is
		/// applied.
		/// </summary>
		public void Modes_tutorial_3_end()
		{
			Log.Info("Sending event Modes tutorial_3_end");
			// The lambda reads _modes when it runs on the game context, not when it is queued.
			// Each call builds a fresh ParamEvent.
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_3_end")));
		}
		/// <summary>
		/// With the default marshal, this blocks until the game context applies the step. false
		/// applies it on the calling thread and writes no log line.
		/// </summary>
		public void Modes_tutorial_3_end_Sync(bool marshal = true)
		{
			// The Info line is written only on the marshaled path, before the event is handed to
			// the game context.
			if(marshal) {
				Log.Info("Sending event Modes tutorial_3_end");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_3_end")));
			} else {
				// Here SendEvent runs on the caller's thread with no marshalling, so the caller
				// must already be on the game context.
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_3_end"));
			}
		}

		/// <summary>
		/// The step methods are declared in the order 3_end, 5, 4, 6, 1, 0, 3, 2, which is not
		/// numeric. That order has no effect, because callers pick which step to send.
		/// </summary>
		public void Modes_tutorial_5()
		{
			Log.Info("Sending event Modes tutorial_5");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_5")));
		}
		public void Modes_tutorial_5_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_5");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_5")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_5"));
			}
		}

		public void Modes_tutorial_4()
		{
			Log.Info("Sending event Modes tutorial_4");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_4")));
		}
		public void Modes_tutorial_4_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_4");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_4")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_4"));
			}
		}

		public void Modes_tutorial_6()
		{
			Log.Info("Sending event Modes tutorial_6");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_6")));
		}
		public void Modes_tutorial_6_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_6");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_6")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_6"));
			}
		}

		public void Modes_tutorial_1()
		{
			Log.Info("Sending event Modes tutorial_1");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_1")));
		}
		public void Modes_tutorial_1_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_1");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_1")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_1"));
			}
		}

		public void Modes_tutorial_0()
		{
			Log.Info("Sending event Modes tutorial_0");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_0")));
		}
		public void Modes_tutorial_0_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_0");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_0")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_0"));
			}
		}

		public void Modes_tutorial_3()
		{
			Log.Info("Sending event Modes tutorial_3");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_3")));
		}
		public void Modes_tutorial_3_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_3");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_3")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_3"));
			}
		}

		public void Modes_tutorial_2()
		{
			Log.Info("Sending event Modes tutorial_2");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_2")));
		}
		public void Modes_tutorial_2_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_2");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_2")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_2"));
			}
		}

		/// <summary>
		/// The empty step is sent the same way as the numbered steps.
		/// </summary>
		public void Modes_tutorial_empty()
		{
			Log.Info("Sending event Modes tutorial_empty");
			// The event string must match the name used in the scene's state machine exactly. The
			// same holds for every step string in this class.
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_empty")));
		}
		public void Modes_tutorial_empty_Sync(bool marshal = true)
		{
			if(marshal) {
				Log.Info("Sending event Modes tutorial_empty");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_empty")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string> ("tutorial_empty"));
			}
		}
	}
}
