/*
 * Wraps a loaded scene node as a child and exposes its Modes and featureHolder nodes, which are
 * found once by name during construction. Callers drive the view by sending fixed string events to
 * the Modes node's state machine. Each event has two methods: a fire-and-forget method routed
 * through ContextMarshaller.MarshalAsync, and a _Sync method that goes through
 * ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly. A missing named node
 * aborts construction with ViewVerificationException, so every event method can rely on _modes
 * being non-null.
 */
namespace Solrivex.BaseViews.Panels.Top
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;


	public class PanelsTopBalanceControllerInboxAspectViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsTopBalanceControllerInboxAspectViewBase");

		/// <summary>
		/// Set once in InitializeComponent and never reassigned here; the read-only properties
		/// below return these same nodes to subclasses and callers.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _featureHolder;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node FeatureHolder { get { return _featureHolder; } }

		public PanelsTopBalanceControllerInboxAspectViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounds so the wrapper occupies the same area as the scene it
			// adopts.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			// Runs after AddChild, so if a named node is missing, the exception leaves the root
			// already attached to this unfinished wrapper.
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
		/// Each lookup is followed by a null check that throws, so an absent or renamed node in the
		/// scene fails at construction rather than on the first event. featureHolder is searched
		/// from _modes, not from root, so it depends on the Modes lookup succeeding first.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			this._root = root;

			this._modes = this._root.BfSearch<Pulse.Scene.Node>("Modes");
			if(this._modes == null) throw new ViewVerificationException("Can not find field _modes");

			this._featureHolder = this._modes.BfSearch<Pulse.Scene.Node>("featureHolder");
			if(this._featureHolder == null) throw new ViewVerificationException("Can not find field _featureHolder");

		}


		/// <summary>
		/// Fire-and-forget form: the send is handed to ContextMarshaller.MarshalAsync together with
		/// Game, and nothing is returned or awaited here.
		/// </summary>
		public void Modes_inboxController_show()
		{
			Log.Info("Sending event Modes inboxController_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_show")));
		}

		/// <summary>
		/// With marshal true, the default, the send goes through ContextMarshaller.Marshal. With
		/// false, SendEvent is called directly in the current call and the log line is skipped.
		/// </summary>
		public void Modes_inboxController_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes inboxController_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_show")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_show"));
			}
		}


		public void Modes_inboxController_anim()
		{
			Log.Info("Sending event Modes inboxController_anim");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_anim")));
		}

		public void Modes_inboxController_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes inboxController_anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_anim")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_anim"));
			}
		}


		public void Modes_inboxController_open()
		{
			Log.Info("Sending event Modes inboxController_open");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_open")));
		}

		public void Modes_inboxController_open_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes inboxController_open");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_open")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_open"));
			}
		}


		public void Modes_inboxController_hide()
		{
			Log.Info("Sending event Modes inboxController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_hide")));
		}

		public void Modes_inboxController_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes inboxController_hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_hide")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_hide"));
			}
		}


		public void Modes_inboxController_close()
		{
			Log.Info("Sending event Modes inboxController_close");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_close")));
		}

		public void Modes_inboxController_close_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes inboxController_close");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_close")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_close"));
			}
		}


		/// <summary>
		/// The event strings are passed exactly as written and must match the names the Modes state
		/// machine uses. All six events here (show, anim, open, hide, close, empty) follow the same
		/// two-method pattern.
		/// </summary>
		public void Modes_inboxController_empty()
		{
			Log.Info("Sending event Modes inboxController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_empty")));
		}

		public void Modes_inboxController_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes inboxController_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_empty")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_empty"));
			}
		}

	}
}
