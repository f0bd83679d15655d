using System;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse;
using Pulse.Content;
using System.Linq;
using Pulse.Components;
using Pulse.Utils;
using Solrivex.Common.View;








namespace Solrivex.BaseViews.Popups {
/// <summary>     /// PopupsPopupsCantCollectGiftViewBase.     /// NOTE: This class is auto generated, any manual changes will be overwritten.     /// </summary>
    public class PopupsPopupsCantCollectGiftViewBase : Node {
		protected Node _root;
		protected ButtonNode _okBtn;
		protected BitmapTextNode _btnName;
		protected ButtonNode _closeBtn;
		/// <summary>		/// Scene root node.		/// </summary>
public		Node SceneRoot { get { return _root; } }
		/// <summary>		/// Auto generated property for OkBtn      /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }
		/// <summary>		/// Auto generated property for BtnName      /// </summary>
        public BitmapTextNode BtnName { get { return _btnName; } }
		/// <summary>		/// Auto generated property for CloseBtn      /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
/// <summary>
/// One shared logger for all instances, named after the class.
/// </summary>
private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsCantCollectGiftViewBase");

		/// <summary>		/// Fired on OkBtn has been clicked.		/// </summary>
		public event Action OkBtnClicked;
		/// <summary>		/// Fired on CloseBtn has been clicked.		/// </summary>
		public event Action CloseBtnClicked;

		
        /// <summary>
        /// Constructor from root.
        /// </summary>
        public PopupsPopupsCantCollectGiftViewBase(Node root) : base(root.Game, root.ContentManager) {
			 Log.Trace("Constructor");
			// The wrapper takes the root's bounds before adopting it as a child, so layout and hit
			// testing use the scene's own size.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Looks up OkBtn, BtnName and CloseBtn and wires their Clicked handlers, throwing
			// ViewVerificationException if any node is missing, so a view is never built with a
			// null button.
			InitializeComponent(root);
        }

		/// <inheritdoc cref="Node"/>
        protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();

			
		}

		/// <inheritdoc cref="Node"/>
        protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();

			
		}
        /// <summary>
        /// Set the Node instances.
        /// </summary>
        void InitializeComponent(Node root) {
			_root = root;
						_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
				if (_okBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
				_btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
				if (_btnName == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btnName");
				_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
				if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_okBtn.Clicked += OnOkBtnClicked;			
		_closeBtn.Clicked += OnCloseBtnClicked;			

		}
				/// <summary>		/// Auto generated event for OkBtn		/// </summary>
public void OkBtn_click_sound_play() {
Log.Info ("Sending event OkBtn click_sound_play");
// Queued through ContextMarshaller.MarshalAsync, so the button's state machine gets the event on
// the game's context and the caller does not wait for it.
ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}
/// <summary>		/// Auto generated sync event for OkBtn		/// </summary>
public void OkBtn_click_sound_play_Sync(bool marshal = true) {
// With marshal false the event goes straight to the state machine on the calling thread, with no
// log line, so only pass false when already on the game's context.
if (marshal) {
Log.Info ("Sending event OkBtn click_sound_play");
// Marshal is the blocking counterpart of MarshalAsync, so the call returns only after the event
// has been sent.
ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
} else {
_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}
/// <summary>		/// Auto generated event for OkBtn		/// </summary>
public void OkBtn_click_sound_default() {
Log.Info ("Sending event OkBtn click_sound_default");
ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}
/// <summary>		/// Auto generated sync event for OkBtn		/// </summary>
public void OkBtn_click_sound_default_Sync(bool marshal = true) {
if (marshal) {
Log.Info ("Sending event OkBtn click_sound_default");
ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
} else {
_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}
}
/// <summary>		/// Auto generated event for CloseBtn		/// </summary>
public void CloseBtn_hide() {
Log.Info ("Sending event CloseBtn hide");
// The hide event goes only to the close button's state machine; the rest of the popup is not
// hidden by this call.
ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}
/// <summary>		/// Auto generated sync event for CloseBtn		/// </summary>
public void CloseBtn_hide_Sync(bool marshal = true) {
if (marshal) {
Log.Info ("Sending event CloseBtn hide");
ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
} else {
_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
}}
/// <summary>		/// Auto generated event for CloseBtn		/// </summary>
public void CloseBtn_up() {
Log.Info ("Sending event CloseBtn up");
// Sends "up" to the close button's state machine; the matching press state is left to the button's
// own handling.
ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
}
/// <summary>		/// Auto generated sync event for CloseBtn		/// </summary>
public void CloseBtn_up_Sync(bool marshal = true) {
if (marshal) {
Log.Info ("Sending event CloseBtn up");
ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
} else {
_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
}
}
/// <summary>		/// Auto generated event for CloseBtn		/// </summary>
public void CloseBtn_click_sound_play() {
Log.Info ("Sending event CloseBtn click_sound_play");
ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
}
/// <summary>		/// Auto generated sync event for CloseBtn		/// </summary>
public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
if (marshal) {
Log.Info ("Sending event CloseBtn click_sound_play");
ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
} else {
_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
}
}
/// <summary>		/// Auto generated event for CloseBtn		/// </summary>
public void CloseBtn_click_sound_default() {
Log.Info ("Sending event CloseBtn click_sound_default");
ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
}
/// <summary>		/// Auto generated sync event for CloseBtn		/// </summary>
public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
if (marshal) {
Log.Info ("Sending event CloseBtn click_sound_default");
ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
} else {
_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
}}

		/// <summary>		/// Event handler for OkBtn		/// </summary>
        protected virtual void OnOkBtnClicked() {
			Log.Info ("OkBtnClicked");
			// The null check keeps a click with no subscribers from throwing; the delegate is read
			// twice, so a subscriber removed between the check and the call on another thread is
			// not covered.
			if(OkBtnClicked != null) {
				OkBtnClicked();
			}
		}
		/// <summary>		/// Event handler for CloseBtn		/// </summary>
        protected virtual void OnCloseBtnClicked() {
			Log.Info ("CloseBtnClicked");
			// Same null guard as OkBtnClicked; subclasses that override this must call base or
			// raise CloseBtnClicked themselves, or subscribers stop hearing clicks.
			if(CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}

/// <inheritdoc cref="Node"/>
        protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if (_okBtn != null)_okBtn.Clicked -= OnOkBtnClicked;			
		if (_closeBtn != null)_closeBtn.Clicked -= OnCloseBtnClicked;			

            // Handlers are detached first, and each only if its field is set; if the constructor
            // threw partway, the later fields are still null and are skipped here.
            base.Dispose(disposing);

        }
    }
}
