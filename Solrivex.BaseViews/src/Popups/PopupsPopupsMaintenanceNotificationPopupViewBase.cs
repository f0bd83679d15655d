/*
 * Wraps a loaded scene subtree as a popup view with a close button, an OK button and a BtnName
 * text node inside the OK button. The constructor adopts the subtree as a child, copies its bounds
 * and looks up the three nodes, throwing ViewVerificationException if any is absent. Button clicks
 * reach the public CloseBtnClicked and OkBtnClicked events through overridable handlers. Paired
 * methods send a named string event to a button's StateMachine: the plain form through
 * ContextMarshaller.MarshalAsync, the _Sync form through Marshal or directly. Dispose detaches the
 * click handlers.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsMaintenanceNotificationPopupViewBase: Node
    {
        /// <summary>
        /// The logger is keyed by a fixed string, so subclasses log under this base's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsMaintenanceNotificationPopupViewBase");
        /// <summary>
        /// Set only in InitializeComponent; after a successful constructor all four fields are
        /// non-null.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;

        public Node SceneRoot { get {return _root;}}
        public ButtonNode CloseBtn { get {return _closeBtn;}}
        public ButtonNode OkBtn { get {return _okBtn;}}
        public BitmapTextNode BtnName { get {return _btnName;}}

        /// <summary>
        /// Raised only from OnCloseBtnClicked; with no subscriber a click is just logged.
        /// </summary>
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;

        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so root must be non-null before
        /// the body runs.
        /// </summary>
        public PopupsPopupsMaintenanceNotificationPopupViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before AddChild so this wrapper node covers exactly the area
            // of the subtree it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This runs after AddChild, so a failed lookup throws from the constructor with root
            // already attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when current view is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when current view is deinitialized.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in order and the first missing node throws, leaving later fields null.
        /// BtnName is searched under the OK button rather than the whole tree. Handlers are
        /// attached only after every lookup succeeds, so a failed construction leaves no
        /// subscriptions on the buttons.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// The event goes to ContextMarshaller.MarshalAsync with Game as the context;
        /// CloseBtn_hide_Sync uses Marshal instead.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal true the send is logged and passed to ContextMarshaller.Marshal; with false
        /// it runs directly on the caller's thread.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));

            }
            else
            {
                // The direct path writes no log entry, unlike both marshalled paths.
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as CloseBtn_hide, with the "up" event.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");

                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));

            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same pattern, sending "click_sound_play" to the close button's state machine.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");

                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));

            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern, sending "click_sound_default" to the close button.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");

                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));

            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The OK button gets only the two click-sound events; nothing here sends it "hide" or
        /// "up".
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void OkBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");

                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));

            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void OkBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");

                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));

            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Virtual, so a subclass can act on the click first; an override that skips the base call
        /// stops both the log line and the CloseBtnClicked event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {

            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {

            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }


        /// <summary>
        /// Removes the handlers added in InitializeComponent so the buttons stop holding delegates
        /// to this view. The null checks cover fields left unassigned when a lookup threw.
        /// base.Dispose runs last, after the unsubscribes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

            base.Dispose (disposing);
        }
    }
}
