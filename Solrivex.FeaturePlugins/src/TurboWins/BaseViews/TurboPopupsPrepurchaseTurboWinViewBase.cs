/*
 * Wraps a loaded scene node as a popup view. The constructor adds the given root as a child,
 * copies its bounding rectangle, and then resolves the CloseBtn, BoostBtn and win_coins nodes by
 * name. If any of these is absent it throws ViewVerificationException. Clicks on the two buttons
 * pass through overridable handlers to the public CloseBtnClicked and BoostBtnClicked events, and
 * Dispose detaches those handlers. The remaining methods drive the close button's state machine by
 * sending named string events, either through ContextMarshaller or directly on the calling thread.
 */
using System;

using Solrivex.Common.Logging;
using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews {

	public class TurboPopupsPrepurchaseTurboWinViewBase : Node {
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected ButtonNode _boostBtn;
		protected BitmapTextNode _win_coins;
		public Node SceneRoot {
			get { return _root; }
		}
		public ButtonNode CloseBtn {
			get { return _closeBtn; }
		}
		public ButtonNode BoostBtn {
			get { return _boostBtn; }
		}
		public BitmapTextNode Win_coins {
			get { return _win_coins; }
		}
		

		public event Action CloseBtnClicked;
		public event Action BoostBtnClicked;

		
		/// <summary>
		/// The root is attached before InitializeComponent runs, so a failed lookup throws after
		/// the root is already a child of this node.
		/// </summary>
		public TurboPopupsPrepurchaseTurboWinViewBase(Node root) : base(root.Game, root.ContentManager) {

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
		/// Lookups run in order and stop at the first missing node. For example, if win_coins is
		/// absent, both buttons are assigned but no Clicked handler is attached, because
		/// subscribing comes last.
		/// </summary>
		private void InitializeComponent(Node root) {
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_boostBtn = _root.BfSearch<ButtonNode>("BoostBtn");
			if (_boostBtn == null) throw new ViewVerificationException("Can not find field _boostBtn");
			_win_coins = _root.BfSearch<BitmapTextNode>("win_coins");
			if (_win_coins == null) throw new ViewVerificationException("Can not find field _win_coins");
			_closeBtn.Clicked += OnCloseBtnClicked;
			_boostBtn.Clicked += OnBoostBtnClicked;
		}

		/// <summary>
		/// Hands the send of "hover" to ContextMarshaller.MarshalAsync on Game and returns; each
		/// non-Sync method below has the same shape with its own event name.
		/// </summary>
		public void CloseBtn_hover() {
			Log.Info("Sending event CloseBtn hover");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
		}
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
		/// marshal false, it runs directly on the calling thread with no log line, so the caller
		/// must already be in the right context.
		/// </summary>
		public void CloseBtn_hover_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn hover");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
			}
		}
		public void CloseBtn_hide() {
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void CloseBtn_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void CloseBtn_up() {
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void CloseBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void CloseBtn_play() {
			Log.Info("Sending event CloseBtn play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
		}
		public void CloseBtn_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
		}
		public void CloseBtn_stop() {
			Log.Info("Sending event CloseBtn stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
		}
		public void CloseBtn_stop_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
			}
		}
		
		/// <summary>
		/// Called from _closeBtn.Clicked, and it raises CloseBtnClicked only when a handler is
		/// subscribed. An override that skips the base call stops the public event from firing.
		/// </summary>
		protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}
		
		protected virtual void OnBoostBtnClicked() {
			Log.Info("BoostBtnClicked");
			if (BoostBtnClicked != null) {
				BoostBtnClicked();
			}
		}
		

		/// <summary>
		/// The null checks let disposal run even when lookups stopped before a button was assigned.
		/// Handlers are removed before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_boostBtn != null) _boostBtn.Clicked -= OnBoostBtnClicked;
			
			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboPopupsPrepurchaseTurboWinViewBase");
		
	}

}
