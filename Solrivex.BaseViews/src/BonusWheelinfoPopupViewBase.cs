/*
 * Wraps a prebuilt scene subtree as a popup view with a feature-name node and two buttons. The
 * constructor adopts the root, then looks up each named child and subscribes to the button clicks.
 * Click handlers log and re-raise the clicks as plain C# events for outside listeners. The
 * remaining public methods send fixed string events to a child's state machine, each in a queued
 * and a direct-call form. Dispose removes the click subscriptions before the base node is torn
 * down.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Video;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews {
	public class BonusWheelinfoPopupViewBase : Pulse.Scene.Node {
		/// <summary>
		/// Set once by InitializeComponent; the other node fields are found beneath it by name.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _featureName;
		protected Pulse.Scene.ButtonNode _closeBtn;
		protected Pulse.Scene.ButtonNode _okBtn;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node FeatureName { get { return _featureName; } }
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
		public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

		public event Action CloseBtnClicked;
		public event Action OkBtnClicked;

		
		/// <summary>
		/// One logger is shared by every instance and tagged with the class name.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelinfoPopupViewBase", null);
		
		/// <summary>
		/// The popup takes the root's bounding rectangle and holds the root as its child before the
		/// lookups run. A missing child makes the constructor throw.
		/// </summary>
		public BonusWheelinfoPopupViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			base.AddChild(root);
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
		/// Each child is found by breadth-first search using its scene name and expected type. The
		/// search is ordered: name, close button, OK button. It throws at the first one not found,
		/// so click handlers are subscribed only once all three exist.
		/// </summary>
		void InitializeComponent(Pulse.Scene.Node root) {
			_root = root;
			_featureName = _root.BfSearch<Pulse.Scene.Node>("FeatureName");
			if (_featureName == null) throw new ViewVerificationException("Can not find field _featureName");
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
		}



		/// <summary>
		/// Passes the send to Game.MarshalAsync instead of calling SendEvent on the caller's
		/// thread.
		/// </summary>
		public void FeatureName_super() { 
			Log.Info("Sending event FeatureName super");
			this.Game.MarshalAsync(() => { _featureName.StateMachine.SendEvent(new ParamEvent<string>("super")); });
		}
		 
		/// <summary>
		/// By default this goes through Game.Marshal. With marshal false it calls SendEvent
		/// directly on the current thread and skips the log line.
		/// </summary>
		public void FeatureName_super_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event FeatureName super");
				this.Game.Marshal(() => { _featureName.StateMachine.SendEvent(new ParamEvent<string>("super")); });
			} else {
				_featureName.StateMachine.SendEvent(new ParamEvent<string>("super"));
			}
		}
		 
		public void FeatureName_power() { 
			Log.Info("Sending event FeatureName power");
			this.Game.MarshalAsync(() => { _featureName.StateMachine.SendEvent(new ParamEvent<string>("power")); });
		}
		 
		public void FeatureName_power_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event FeatureName power");
				this.Game.Marshal(() => { _featureName.StateMachine.SendEvent(new ParamEvent<string>("power")); });
			} else {
				_featureName.StateMachine.SendEvent(new ParamEvent<string>("power"));
			}
		}
		 
		public void FeatureName_default() { 
			Log.Info("Sending event FeatureName default");
			this.Game.MarshalAsync(() => { _featureName.StateMachine.SendEvent(new ParamEvent<string>("default")); });
		}
		 
		public void FeatureName_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event FeatureName default");
				this.Game.Marshal(() => { _featureName.StateMachine.SendEvent(new ParamEvent<string>("default")); });
			} else {
				_featureName.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// The button methods work like the FeatureName ones but target that button's own state
		/// machine.
		/// </summary>
		public void CloseBtn_click_sound_play() { 
			Log.Info("Sending event CloseBtn click_sound_play");
			this.Game.MarshalAsync(() => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
		}
		 
		public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_play");
				this.Game.Marshal(() => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		 
		public void CloseBtn_click_sound_default() { 
			Log.Info("Sending event CloseBtn click_sound_default");
			this.Game.MarshalAsync(() => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
		}
		 
		public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_default");
				this.Game.Marshal(() => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		public void OkBtn_click_sound_play() { 
			Log.Info("Sending event OkBtn click_sound_play");
			this.Game.MarshalAsync(() => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
		}
		 
		public void OkBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_play");
				this.Game.Marshal(() => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		 
		public void OkBtn_click_sound_default() { 
			Log.Info("Sending event OkBtn click_sound_default");
			this.Game.MarshalAsync(() => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
		}
		 
		public void OkBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_default");
				this.Game.Marshal(() => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Virtual, so a subclass can react to the click. An override that skips the base call
		/// stops CloseBtnClicked from being raised. With no subscribers, the null-conditional call
		/// does nothing.
		/// </summary>
		protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");
			CloseBtnClicked?.Invoke();
		}

		protected virtual void OnOkBtnClicked() {
			Log.Info("OkBtnClicked");
			OkBtnClicked?.Invoke();
		}

		/// <summary>
		/// Unsubscribing here keeps the buttons from calling back into a disposed popup. The null
		/// checks cover button fields that were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if (_closeBtn != null)	_closeBtn.Clicked -= OnCloseBtnClicked;
			if (_okBtn != null)	_okBtn.Clicked -= OnOkBtnClicked;

			base.Dispose(disposing);
		}
	}
}
