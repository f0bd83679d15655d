/*
 * Wraps a loaded node tree in a view that checks the tree has its expected named children, exposes
 * them through read-only properties and turns the two button clicks into plain events. The
 * constructor adopts the given root as a child, then InitializeComponent resolves every named node
 * once, so later calls can assume the fields are set. Pairs of methods send fixed string events to
 * the state machines of the Modes, winController and button nodes, either through
 * ContextMarshaller with this view's Game or directly. Dispose detaches the click handlers that
 * InitializeComponent attached.
 */
namespace Solrivex.BaseViews.Popups {
	using MetroLog;
	using Solrivex.Common.View;
	using Pulse.Components;
	using Pulse.Scene;
	using System;

	/// <summary>
	/// Subclasses can react to clicks by overriding OncollectBtnClicked or OncloseBtnClicked, and
	/// outside code can subscribe to the public events instead.
	/// </summary>
	public class PopupsLevelUpChallengePopupsRecoveryPopupViewBase: Node {
		/// <summary>
		/// Shared by all instances; Info lines mark sent events and clicks, Trace lines mark the
		/// constructor, initialize, deinitialize and dispose calls.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpChallengePopupsRecoveryPopupViewBase", null);

		/// <summary>
		/// Holds the constructor's root and is returned by SceneRoot; every other node field is
		/// found beneath it.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _winController;
		protected BitmapTextNode _boosterCount;
		protected BitmapTextNode _winTxt;
		protected Node _boosterHolder;
		protected ButtonNode _collectBtn;
		protected ButtonNode _closeBtn;

		public Node SceneRoot {
			get {
				return this._root;
			}
		}

		public Node Modes {
			get {
				return this._modes;
			}
		}

		public Node WinController {
			get {
				return this._winController;
			}
		}

		public BitmapTextNode BoosterCount {
			get {
				return this._boosterCount;
			}
		}

		public BitmapTextNode WinTxt {
			get {
				return this._winTxt;
			}
		}

		public Node BoosterHolder {
			get {
				return this._boosterHolder;
			}
		}

		public ButtonNode CollectBtn {
			get {
				return this._collectBtn;
			}
		}

		public ButtonNode CloseBtn {
			get {
				return this._closeBtn;
			}
		}

		public event Action collectBtnClicked;

		public event Action closeBtnClicked;

		/// <summary>
		/// The base Node takes the root's Game and ContentManager, and BoundingRect is copied so
		/// this wrapper covers the same area as the tree. InitializeComponent runs after AddChild,
		/// so if a lookup throws, the root has already been attached.
		/// </summary>
		public PopupsLevelUpChallengePopupsRecoveryPopupViewBase(Node root): base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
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
		/// Resolves nodes top-down with BfSearch by exact name: Modes under the root, winController
		/// and both buttons under Modes, and boosterCount, winTxt and boosterHolder under
		/// winController. The first missing node throws ViewVerificationException and the fields
		/// after it stay null. Click handlers are attached only after all seven lookups succeed, so
		/// a failed check leaves no subscriptions behind.
		/// </summary>
		private void InitializeComponent(Node root) {
			this._root = root;
			this._modes = this._root.BfSearch<Node>("Modes");
			if(this._modes == null) {
				throw new ViewVerificationException("Can not find field _modes");
			}
			this._winController = this._modes.BfSearch<Node>("winController");
			if(this._winController == null) {
				throw new ViewVerificationException("Can not find field _winController");
			}
			this._boosterCount = this._winController.BfSearch<BitmapTextNode>("boosterCount");
			if(this._boosterCount == null) {
				throw new ViewVerificationException("Can not find field _boosterCount");
			}
			this._winTxt = this._winController.BfSearch<BitmapTextNode>("winTxt");
			if(this._winTxt == null) {
				throw new ViewVerificationException("Can not find field _winTxt");
			}
			this._boosterHolder = this._winController.BfSearch<Node>("boosterHolder");
			if(this._boosterHolder == null) {
				throw new ViewVerificationException("Can not find field _boosterHolder");
			}
			this._collectBtn = this._modes.BfSearch<ButtonNode>("collectBtn");
			if(this._collectBtn == null) {
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
			if(this._closeBtn == null) {
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			this._collectBtn.Clicked += this.OncollectBtnClicked;
			this._closeBtn.Clicked += this.OncloseBtnClicked;
		}

		/// <summary>
		/// Passes the "hide" send to ContextMarshaller.MarshalAsync with this view's Game; the
		/// method returns nothing to wait on.
		/// </summary>
		public void Modes_hide() {
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync; with marshal false the event is sent straight to the state machine from
		/// the calling code and no log line is written. Every later event method follows this same
		/// pair pattern.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			} else {
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}

		public void Modes_show() {
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}

		public void Modes_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
			} else {
				this._modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// The event name is passed as is; nothing here checks that winController's state machine
		/// handles "one_booster" or "regular".
		/// </summary>
		public void winController_one_booster() {
			Log.Info("Sending event winController one_booster");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
		}

		public void winController_one_booster_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event winController one_booster");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
			} else {
				this._winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
			}
		}

		public void winController_regular() {
			Log.Info("Sending event winController regular");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
		}

		public void winController_regular_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event winController regular");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
			} else {
				this._winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
			}
		}

		/// <summary>
		/// Each button gets play_sound and stop_sound events on its own state machine, separate
		/// from the Clicked handlers wired in InitializeComponent.
		/// </summary>
		public void collectBtn_play_sound() {
			Log.Info("Sending event collectBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}

		public void collectBtn_play_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event collectBtn play_sound");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
			} else {
				this._collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}

		public void collectBtn_stop_sound() {
			Log.Info("Sending event collectBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}

		public void collectBtn_stop_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event collectBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
			} else {
				this._collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}

		public void closeBtn_play_sound() {
			Log.Info("Sending event closeBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}

		public void closeBtn_play_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event closeBtn play_sound");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
			} else {
				this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound() {
			Log.Info("Sending event closeBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}

		public void closeBtn_stop_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event closeBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(this.Game, () => this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
			} else {
				this._closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// Runs on collectBtn.Clicked; it logs, then invokes collectBtnClicked only when it has
		/// subscribers, so a click with no listener just writes the log line. An override that
		/// skips the base call stops the event from being raised.
		/// </summary>
		protected virtual void OncollectBtnClicked() {
			Log.Info("collectBtnClicked");
			if(this.collectBtnClicked != null) {
				this.collectBtnClicked();
			}
		}

		/// <summary>
		/// Works like OncollectBtnClicked, for closeBtn and closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked() {
			Log.Info("closeBtnClicked");
			if(this.closeBtnClicked != null) {
				this.closeBtnClicked();
			}
		}

		/// <summary>
		/// Unhooks both click handlers before base disposal; the null checks cover buttons that
		/// were never assigned because InitializeComponent threw before reaching them.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if(this._collectBtn != null) this._collectBtn.Clicked -= this.OncollectBtnClicked;
			if(this._closeBtn != null) this._closeBtn.Clicked -= this.OncloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
