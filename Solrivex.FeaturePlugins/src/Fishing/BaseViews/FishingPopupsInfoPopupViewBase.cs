/*
 * Wraps a loaded scene node for a popup with close, back and next buttons and a page node, giving
 * typed access to those children and a code-side API over them. The constructor attaches the root,
 * then finds each required child and wires button clicks to overridable handlers that re-raise
 * them as plain C# events for subclasses or controllers. The send methods push fixed string events
 * into a child's state machine, either through ContextMarshaller or directly. Dispose detaches the
 * click handlers that construction attached, so the two must stay paired.
 */
namespace Solrivex.FeaturePlugins.Fishing.BaseViews {
	#region Using section
	using Solrivex.Common.View;
	using Pulse;
	using Pulse.Components;
	using Pulse.Content;
	using Pulse.Events;
	using Pulse.Input;
	using Pulse.Scene;
	using MetroLog;
	#endregion

	public class FishingPopupsInfoPopupViewBase: Node {
		/// <summary>
		/// _root is the node passed to the constructor; the other fields are resolved beneath it
		/// and are all non-null once construction returns, because InitializeComponent throws on
		/// the first one it cannot find.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _back;
		protected ButtonNode _next;
		protected Node _page;

		/// <summary>
		/// One static logger per class, shared by every instance; Trace marks lifecycle calls, and
		/// Info marks events sent and clicks received.
		/// </summary>
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FishingPopupsInfoPopupViewBase");
		#region Nodes

		public Node SceneRoot {
		    get { return _root; }
		}
		public Node Modes {
		    get { return _modes; }
		}
		public ButtonNode CloseBtn {
		    get { return _closeBtn; }
		}
		public ButtonNode Back {
		    get { return _back; }
		}
		public ButtonNode Next {
		    get { return _next; }
		}
		public Node Page {
		    get { return _page; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Takes Game and ContentManager from root so the wrapper shares its context, and copies
		/// root's BoundingRect so the wrapper reports the same bounds. It adds root as a child and
		/// only then resolves the named children. A missing child makes the constructor throw
		/// ViewVerificationException before any click handler is attached.
		/// </summary>
		public FishingPopupsInfoPopupViewBase(Node root)
			: base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		#endregion

		#region private methods
		/// <summary>
		/// OnInitialize and OnDeinitialize add only a trace line before deferring to Node.
		/// </summary>
		protected override void OnInitialize() {
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}
		#endregion

		#region InitializeComponents
		/// <summary>
		/// Modes is looked up under root, but closeBtn, back, next and page are looked up under
		/// Modes, so a scene that places them elsewhere fails here. Each lookup is checked at once,
		/// so the message names the first field missing. For example, a scene without "next" throws
		/// "Can not find field _next" after _closeBtn and _back are already set. Clicks are
		/// subscribed last, after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field " + "_modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field " + "_closeBtn");
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null) throw new ViewVerificationException("Can not find field " + "_back");
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null) throw new ViewVerificationException("Can not find field " + "_next");
			_page = _modes.BfSearch<Node>("page");
			if (_page == null) throw new ViewVerificationException("Can not find field " + "_page");
			_closeBtn.Clicked += OncloseBtnClicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
		}
		#endregion

		#region SendEvents
		/// <summary>
		/// This is the fire-and-forget form: it logs, then hands the SendEvent call for
		/// "modes_hide" to ContextMarshaller.MarshalAsync for Game rather than calling it itself.
		/// </summary>
		public void Modes_modes_hide(){ 
			Log.Info("Sending event Modes modes_hide");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}

		/// <summary>
		/// With marshal true, the default, the send goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync. With false, SendEvent runs directly on the caller's thread and no log
		/// line is written.
		/// </summary>
		public void Modes_modes_hide_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event Modes modes_hide");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
			}
		}

		/// <summary>
		/// Every later send pair repeats the modes_hide pair's shape and differs only in target
		/// node and event string.
		/// </summary>
		public void Modes_modes_show(){ 
			Log.Info("Sending event Modes modes_show");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}

		public void Modes_modes_show_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event Modes modes_show");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
			}
		}

		public void Modes_modes_empty(){ 
			Log.Info("Sending event Modes modes_empty");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}

		public void Modes_modes_empty_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event Modes modes_empty");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
			}
		}

		/// <summary>
		/// Button sends target each button's own state machine, not Modes, so the same string, such
		/// as sound_play, reaches _closeBtn, _back or _next separately.
		/// </summary>
		public void closeBtn_sound_play(){ 
			Log.Info("Sending event closeBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void closeBtn_sound_play_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void closeBtn_sound_stop(){ 
			Log.Info("Sending event closeBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void closeBtn_sound_stop_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		/// <summary>
		/// back and next accept "up" and "dis" as well as the sound events, while closeBtn is sent
		/// only its two sound events.
		/// </summary>
		public void back_up(){ 
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void back_up_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void back_dis(){ 
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void back_dis_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void back_sound_play(){ 
			Log.Info("Sending event back sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void back_sound_play_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event back sound_play");
				ContextMarshaller.Marshal(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void back_sound_stop(){ 
			Log.Info("Sending event back sound_stop");
			ContextMarshaller.MarshalAsync(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void back_sound_stop_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event back sound_stop");
				ContextMarshaller.Marshal(Game, ()=> _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				_back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		public void next_dis(){ 
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void next_dis_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void next_up(){ 
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void next_up_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void next_sound_play(){ 
			Log.Info("Sending event next sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void next_sound_play_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event next sound_play");
				ContextMarshaller.Marshal(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void next_sound_stop(){ 
			Log.Info("Sending event next sound_stop");
			ContextMarshaller.MarshalAsync(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void next_sound_stop_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event next sound_stop");
				ContextMarshaller.Marshal(Game, ()=> _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				_next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised from the On*Clicked handlers below, once for each Clicked from the matching
		/// button node, with no arguments.
		/// </summary>
		public event System.Action closeBtnClicked;
		public event System.Action backClicked;
		public event System.Action nextClicked;
		#endregion

		#region Event firing
		/// <summary>
		/// It is protected virtual so a subclass can react to the click. An override that skips the
		/// base call also stops closeBtnClicked from firing. With no subscriber, the click is only
		/// logged.
		/// </summary>
		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		protected virtual void OnbackClicked() {
			Log.Info("backClicked");
			if(backClicked != null) {
				backClicked();
			}
		}

		protected virtual void OnnextClicked() {
			Log.Info("nextClicked");
			if(nextClicked != null) {
				nextClicked();
			}
		}
		#endregion

		/// <summary>
		/// Unsubscribes the exact handlers InitializeComponent attached, before base.Dispose runs,
		/// so the button nodes stop holding delegates to this view. The null checks let it run over
		/// fields that were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_back != null) _back.Clicked -= OnbackClicked;
			if(_next != null) _next.Clicked -= OnnextClicked;
			base.Dispose(disposing);
		}
	}
}
