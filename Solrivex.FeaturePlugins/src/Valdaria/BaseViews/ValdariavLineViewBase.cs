using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews {
	/// <summary>
	/// View over a scene root whose "Modes" child receives "anim", "hide" and "show" events; each
	/// has an async variant and a _Sync variant that can skip marshalling.
	/// </summary>
	public class ValdariavLineViewBase : Node {
		protected Node _root;
		protected Node _modes;
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariavLineViewBase");

		public ValdariavLineViewBase(Node root) : base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			// The view takes the root's bounding rect, so it covers the same area as the wrapped
			// scene.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Throws ViewVerificationException when no "Modes" node is found, so a constructed
			// view always has a non-null _modes for the senders below.
			InitializeComponent(root);
		}

		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		private void InitializeComponent(Node root) {
			// Root node
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
		}

		/// <summary>
		/// Fire an event to Modes state machine ([Modes].StateMachine)
		/// </summary>
		public void Modes_anim() {
			Log.Info("Sending event Modes anim");
			// MarshalAsync hands the send to the game thread and returns without waiting, so the
			// event may arrive after this call returns.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		/// <summary>
		/// Fire an event to Modes state machine ([Modes].StateMachine)
		/// </summary>
		/// <param name="marshal">Marshal to game main thread (feature thread). Use 'false' only in state machine (already on game thread). If false - event sent immediatelly.</param>
		public void Modes_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes anim");
				// The _Sync variants use Marshal instead of MarshalAsync to reach the game thread.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			} else {
				// Sends on the calling thread without logging; this is correct only when the
				// caller is already on the game thread, such as inside the state machine.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		/// <summary>
		/// Fire an event to Modes state machine ([Modes].StateMachine)
		/// </summary>
		public void Modes_hide() {
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Fire an event to Modes state machine ([Modes].StateMachine)
		/// </summary>
		/// <param name="marshal">Marshal to game main thread (feature thread). Use 'false' only in state machine (already on game thread). If false - event sent immediatelly.</param>
		public void Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Fire an event to Modes state machine ([Modes].StateMachine)
		/// </summary>
		public void Modes_show() {
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Fire an event to Modes state machine ([Modes].StateMachine)
		/// </summary>
		/// <param name="marshal">Marshal to game main thread (feature thread). Use 'false' only in state machine (already on game thread). If false - event sent immediatelly.</param>
		public void Modes_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	}
}
