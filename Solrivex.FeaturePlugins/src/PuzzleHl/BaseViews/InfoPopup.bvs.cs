/*
 * Wraps a loaded scene subtree as a popup view and exposes its Modes node, a render-target output,
 * a page node, and back, next, close and two dot buttons. The constructor adds the given root as a
 * child and resolves each named node beneath it, throwing ViewVerificationException as soon as one
 * is missing. Button clicks pass through protected virtual handlers that raise matching public
 * events. Paired methods send named string events to the state machines of Modes and the buttons,
 * either through ContextMarshaller with Game or directly. Dispose detaches the click handlers that
 * InitializeComponent attached.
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
	/// Once the constructor returns, every field below is non-null, because any failed lookup
	/// throws before construction completes.
	/// </summary>
	public class PuzzleHlPopupsInfoPopupViewBase : Node {

		protected Node _root;
		protected Node _modes;
		protected RenderTargetOutputNode _renderPart;
		protected ButtonNode _back;
		protected ButtonNode _next;
		protected ButtonNode _closeBtn;
		/// <summary>
		/// _page is the parent searched for both dot buttons, so it has to be resolved before them.
		/// </summary>
		protected Node _page;
		protected ButtonNode _btnDot2;
		protected ButtonNode _btnDot1;

		public Node SceneRoot {
			get { return _root; }
		}

		public Node Modes {
			get { return _modes; }
		}

		public RenderTargetOutputNode RenderPart {
			get { return _renderPart; }
		}

		public ButtonNode Back {
			get { return _back; }
		}

		public ButtonNode Next {
			get { return _next; }
		}

		public ButtonNode CloseBtn {
			get { return _closeBtn; }
		}

		public Node Page {
			get { return _page; }
		}

		public ButtonNode BtnDot2 {
			get { return _btnDot2; }
		}

		public ButtonNode BtnDot1 {
			get { return _btnDot1; }
		}

		public event System.Action backClicked;
		public event System.Action nextClicked;
		public event System.Action closeBtnClicked;
		public event System.Action btnDot2Clicked;
		public event System.Action btnDot1Clicked;

		/// <summary>
		/// root must not be null: its Game and ContentManager are read in the base call, so a null
		/// root fails there with NullReferenceException before any logging.
		/// </summary>
		public PuzzleHlPopupsInfoPopupViewBase(Node root)
			: base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			// copy bounding rectangle from root
			BoundingRect = root.BoundingRect;
			// The wrapper's BoundingRect was copied from root just above, so it reports the same
			// bounds as the scene it adopts.
			AddChild(root);
			// All lookups finish before any Clicked handler is attached, so a missing node throws
			// without leaving a subscription behind.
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
		/// Names are searched under _modes, except btnDot2 and btnDot1, which are searched under
		/// _page; each failure names the field in the exception message.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
			_renderPart = _modes.BfSearch<RenderTargetOutputNode>("renderPart");
			if (_renderPart == null) { throw new ViewVerificationException("Can not find field _renderPart"); }
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null) { throw new ViewVerificationException("Can not find field _back"); }
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null) { throw new ViewVerificationException("Can not find field _next"); }
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }
			_page = _modes.BfSearch<Node>("page");
			if (_page == null) { throw new ViewVerificationException("Can not find field _page"); }
			_btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
			if (_btnDot2 == null) { throw new ViewVerificationException("Can not find field _btnDot2"); }
			_btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
			if (_btnDot1 == null) { throw new ViewVerificationException("Can not find field _btnDot1"); }

			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_btnDot2.Clicked += OnbtnDot2Clicked;
			_btnDot1.Clicked += OnbtnDot1Clicked;
		}

		///<summary> Sending event : 'Modes: show' </summary>
		public void Modes_show() {
			Log.Info("Sending event Modes show");
			// The lambda reads _modes when ContextMarshaller runs it, not when it is queued, so it
			// uses the field's value at that moment.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		///<summary> Sending event : 'Modes: show' </summary>
		public void Modes_show_Sync(bool marshal = true) {
			// With the default true, the send goes through ContextMarshaller.Marshal instead of
			// the MarshalAsync used by Modes_show; false sends on the calling thread and skips the
			// log line.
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

		///<summary> Sending event : 'back: up' </summary>
		public void back_up() {
			// Each pair below follows the same scheme as Modes_show: the plain method uses
			// MarshalAsync, and the _Sync method uses Marshal or, with marshal false, a direct
			// unlogged send.
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		///<summary> Sending event : 'back: up' </summary>
		public void back_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		///<summary> Sending event : 'back: dis' </summary>
		public void back_dis() {
			Log.Info("Sending event back dis");
			// Event names are plain strings handed to the button's state machine, so a misspelt
			// name such as "dis" compiles and is only matched or ignored at run time.
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		///<summary> Sending event : 'back: dis' </summary>
		public void back_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		///<summary> Sending event : 'back: play_sound' </summary>
		public void back_play_sound() {
			Log.Info("Sending event back play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		///<summary> Sending event : 'back: play_sound' </summary>
		public void back_play_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event back play_sound");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		///<summary> Sending event : 'back: stop_sound' </summary>
		public void back_stop_sound() {
			Log.Info("Sending event back stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		///<summary> Sending event : 'back: stop_sound' </summary>
		public void back_stop_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event back stop_sound");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		///<summary> Sending event : 'next: dis' </summary>
		public void next_dis() {
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		///<summary> Sending event : 'next: dis' </summary>
		public void next_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		///<summary> Sending event : 'next: up' </summary>
		public void next_up() {
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		///<summary> Sending event : 'next: up' </summary>
		public void next_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		///<summary> Sending event : 'next: play_sound' </summary>
		public void next_play_sound() {
			Log.Info("Sending event next play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		///<summary> Sending event : 'next: play_sound' </summary>
		public void next_play_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event next play_sound");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		///<summary> Sending event : 'next: stop_sound' </summary>
		public void next_stop_sound() {
			Log.Info("Sending event next stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		///<summary> Sending event : 'next: stop_sound' </summary>
		public void next_stop_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event next stop_sound");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		///<summary> Sending event : 'closeBtn: play_sound' </summary>
		public void closeBtn_play_sound() {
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

		/// <summary>
		/// Subclasses can override these handlers to react to clicks; an override that skips the
		/// base call also stops the public event from being raised.
		/// </summary>
		protected virtual void OnbackClicked() {
			Log.Info("backClicked");
			// The null check keeps a click with no subscribers from throwing
			// NullReferenceException.
			if (backClicked != null) {
				backClicked();
			}
		}

		protected virtual void OnnextClicked() {
			Log.Info("nextClicked");
			if (nextClicked != null) {
				nextClicked();
			}
		}

		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		protected virtual void OnbtnDot2Clicked() {
			Log.Info("btnDot2Clicked");
			if (btnDot2Clicked != null) {
				btnDot2Clicked();
			}
		}

		protected virtual void OnbtnDot1Clicked() {
			Log.Info("btnDot1Clicked");
			if (btnDot1Clicked != null) {
				btnDot1Clicked();
			}
		}

		/// <summary>
		/// Each null check lets Dispose run even on an instance whose lookup stopped partway and
		/// left later fields null.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if (_back != null) _back.Clicked -= OnbackClicked;
			if (_next != null) _next.Clicked -= OnnextClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_btnDot2 != null) _btnDot2.Clicked -= OnbtnDot2Clicked;
			if (_btnDot1 != null) _btnDot1.Clicked -= OnbtnDot1Clicked;
			// Handlers are detached before the base disposal, so the buttons no longer call back
			// into this instance once it is torn down.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Being static, the logger is set up before any constructor runs, so the Trace call in the
		/// constructor can use it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlPopupsInfoPopupViewBase", null);
	}
}
