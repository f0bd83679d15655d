/*
 * Wraps the scene node of a popup holding a share checkbox, close and ok buttons and a coins text
 * node, and exposes them as typed properties. Construction and teardown follow the info popup
 * view's pattern: attach root, resolve children under Modes or throw, wire clicks to virtual
 * handlers that raise public events, and undo that wiring in Dispose. Send methods post fixed
 * string events to the Modes, ShareChb and button state machines.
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

	public class FishingPopupsfeatureCompletedPopupViewBase: Node {
		protected Node _root;
		protected Node _modes;
		protected CheckBoxNode _shareChb;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		/// <summary>
		/// _coinsText is resolved and exposed through CoinsText, but unlike the other children it
		/// gets no click handler or send method here.
		/// </summary>
		protected BitmapTextNode _coinsText;

		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FishingPopupsfeatureCompletedPopupViewBase");
		#region Nodes

		public Node SceneRoot {
		    get { return _root; }
		}
		public Node Modes {
		    get { return _modes; }
		}
		public CheckBoxNode ShareChb {
		    get { return _shareChb; }
		}
		public ButtonNode CloseBtn {
		    get { return _closeBtn; }
		}
		public ButtonNode OkBtn {
		    get { return _okBtn; }
		}
		public BitmapTextNode CoinsText {
		    get { return _coinsText; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Copies bounds from root, adds root as a child, then resolves the children. A missing
		/// child throws from the constructor before any handler is attached.
		/// </summary>
		public FishingPopupsfeatureCompletedPopupViewBase(Node root)
			: base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		#endregion

		#region private methods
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
		/// Lookup order decides which missing field is reported: a scene lacking both okBtn and
		/// coinsText throws for _okBtn, leaving _coinsText unassigned. The checkbox is looked up as
		/// CheckBoxNode and the text as BitmapTextNode, under Modes like the buttons.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field " + "_modes");
			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field " + "_shareChb");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field " + "_closeBtn");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field " + "_okBtn");
			_coinsText = _modes.BfSearch<BitmapTextNode>("coinsText");
			if (_coinsText == null) throw new ViewVerificationException("Can not find field " + "_coinsText");
			_shareChb.Clicked += OnShareChbClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}
		#endregion

		#region SendEvents
		/// <summary>
		/// This fire-and-forget form goes through ContextMarshaller.MarshalAsync. Each send pair in
		/// this region repeats its shape with its own node and event string.
		/// </summary>
		public void Modes_modes_hide(){ 
			Log.Info("Sending event Modes modes_hide");
			ContextMarshaller.MarshalAsync(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}

		/// <summary>
		/// The _Sync form uses ContextMarshaller.Marshal by default. Passing marshal false calls
		/// SendEvent on the caller's thread and skips the log line.
		/// </summary>
		public void Modes_modes_hide_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event Modes modes_hide");
				ContextMarshaller.Marshal(Game, ()=> _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
			}
		}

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
		/// ShareChb accepts "up" and "hide", sent to its own state machine rather than to Modes.
		/// </summary>
		public void ShareChb_up(){ 
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void ShareChb_up_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void ShareChb_hide(){ 
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void ShareChb_hide_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, ()=> _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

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
		/// okBtn is sent only the two sound events, like closeBtn.
		/// </summary>
		public void okBtn_sound_play(){ 
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void okBtn_sound_play_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void okBtn_sound_stop(){ 
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void okBtn_sound_stop_Sync(bool marshal=true) {
			if(marshal) {
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// ShareChbClicked reports only that a click happened and carries no checked state; a
		/// handler that needs the state reads it through ShareChb.
		/// </summary>
		public event System.Action ShareChbClicked;
		public event System.Action closeBtnClicked;
		public event System.Action okBtnClicked;
		#endregion

		#region Event firing
		/// <summary>
		/// Each of these virtual hooks logs, then raises its event if anyone subscribed. An
		/// override that does not call base suppresses the public event.
		/// </summary>
		protected virtual void OnShareChbClicked() {
			Log.Info("ShareChbClicked");
			if(ShareChbClicked != null) {
				ShareChbClicked();
			}
		}

		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		protected virtual void OnokBtnClicked() {
			Log.Info("okBtnClicked");
			if(okBtnClicked != null) {
				okBtnClicked();
			}
		}
		#endregion

		/// <summary>
		/// Detaches all three click handlers, the checkbox's included, before base.Dispose. The
		/// null guards cover fields that were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if(_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
