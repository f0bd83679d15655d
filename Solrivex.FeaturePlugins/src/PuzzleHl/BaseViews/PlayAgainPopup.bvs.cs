/*
 * Wraps a loaded scene subtree as a popup view with close and ok buttons under a Modes node. The
 * constructor adds the given root as a child, looks up the three named nodes and throws
 * ViewVerificationException if one is missing, then forwards button clicks to public events
 * through overridable handlers. Paired methods send string events to the Modes and button state
 * machines, either marshalled through ContextMarshaller with Game or sent directly. Dispose
 * removes the click subscriptions.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {

	/// <summary>
	/// The fields are filled only by InitializeComponent and are all non-null once the constructor
	/// finishes.
	/// </summary>
	public class PuzzleHlPopupsPlayAgainViewBase : Node {

		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;

		public Node SceneRoot {
			get { return _root; }
		}

		public Node Modes {
			get { return _modes; }
		}

		public ButtonNode CloseBtn {
			get { return _closeBtn; }
		}

		public ButtonNode OkBtn {
			get { return _okBtn; }
		}

		public event System.Action closeBtnClicked;
		public event System.Action okBtnClicked;

		/// <summary>
		/// A null root throws NullReferenceException in the base call, since its Game and
		/// ContentManager are read first.
		/// </summary>
		public PuzzleHlPopupsPlayAgainViewBase(Node root)
			: base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			// copy bounding rectangle from root
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Both Clicked handlers are attached only after all three lookups succeed.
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

		/// <summary>
		/// closeBtn and okBtn are both searched beneath _modes, so Modes has to resolve first.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) { throw new ViewVerificationException("Can not find field _okBtn"); }

			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		///<summary> Sending event : 'Modes: show' </summary>
		public void Modes_show() {
			Log.Info("Sending event Modes show");
			// MarshalAsync receives a lambda that reads _modes when it runs, so the state machine
			// gets "show" through the Game's context rather than from this call.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		///<summary> Sending event : 'Modes: show' </summary>
		public void Modes_show_Sync(bool marshal = true) {
			// With the default true this goes through ContextMarshaller.Marshal; false sends
			// directly on the calling thread and logs nothing.
			if (marshal) {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		///<summary> Sending event : 'Modes: default' </summary>
		public void Modes_default() {
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		///<summary> Sending event : 'Modes: default' </summary>
		public void Modes_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		///<summary> Sending event : 'closeBtn: play_sound' </summary>
		public void closeBtn_play_sound() {
			// Each remaining pair follows the Modes pattern, and the string events are matched by
			// the button's state machine at run time, not checked by the compiler.
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		///<summary> Sending event : 'closeBtn: play_sound' </summary>
		public void closeBtn_play_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		///<summary> Sending event : 'closeBtn: stop_sound' </summary>
		public void closeBtn_stop_sound() {
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		///<summary> Sending event : 'closeBtn: stop_sound' </summary>
		public void closeBtn_stop_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		///<summary> Sending event : 'okBtn: play_sound' </summary>
		public void okBtn_play_sound() {
			Log.Info("Sending event okBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		///<summary> Sending event : 'okBtn: play_sound' </summary>
		public void okBtn_play_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event okBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		///<summary> Sending event : 'okBtn: stop_sound' </summary>
		public void okBtn_stop_sound() {
			Log.Info("Sending event okBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		///<summary> Sending event : 'okBtn: stop_sound' </summary>
		public void okBtn_stop_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event okBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// An override that omits the base call suppresses the public event.
		/// </summary>
		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			// The check avoids a NullReferenceException when nothing has subscribed.
			if (closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		protected virtual void OnokBtnClicked() {
			Log.Info("okBtnClicked");
			if (okBtnClicked != null) {
				okBtnClicked();
			}
		}

		/// <summary>
		/// The null checks cover fields left unset when a lookup threw partway.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static initialization makes the logger ready before the constructor's first Trace call.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlPopupsPlayAgainViewBase", null);
	}
}
