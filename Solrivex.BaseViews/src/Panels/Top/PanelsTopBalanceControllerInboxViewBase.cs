/*
 * Adopts a scene root as its child and matches its bounds. It resolves the Modes node, then
 * featureHolder from Modes, and throws ViewVerificationException if either name is not found. The
 * public methods send four fixed string events (show, hide, anim, empty) to the Modes state
 * machine. Each event has a MarshalAsync form and a _Sync form whose marshal flag chooses between
 * ContextMarshaller.Marshal and a direct SendEvent.
 */
namespace Solrivex.BaseViews.Panels.Top
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;


	public class PanelsTopBalanceControllerInboxViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsTopBalanceControllerInboxViewBase");

		/// <summary>
		/// Protected so subclasses can reach the resolved nodes; assigned only inside
		/// InitializeComponent during construction.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _featureHolder;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node FeatureHolder { get { return _featureHolder; } }

		public PanelsTopBalanceControllerInboxViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			// Called after AddChild and the bounds copy; a missing node throws from here and the
			// constructor does not complete.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only logs and defers to the base; no per-view setup or teardown happens in these
		/// overrides.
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
		/// The featureHolder lookup starts at _modes rather than _root, so it depends on the Modes
		/// lookup succeeding first. The null checks turn a scene without these names into a
		/// construction-time error.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			this._root = root;

			this._modes = this._root.BfSearch<Pulse.Scene.Node>("Modes");
			if(this._modes == null) throw new ViewVerificationException("Can not find field _modes");

			this._featureHolder = this._modes.BfSearch<Pulse.Scene.Node>("featureHolder");
			if(this._featureHolder == null) throw new ViewVerificationException("Can not find field _featureHolder");

		}


		public void Modes_inboxController_show()
		{
			Log.Info("Sending event Modes inboxController_show");
			// Only the send itself is passed to MarshalAsync; the log entry is written immediately
			// on the calling path.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_show")));
		}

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
				// Unlike the marshalled branch, this path writes no log entry.
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inboxController_hide"));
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
