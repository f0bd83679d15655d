/*
 * Wraps a loaded scene subtree as a popup view with later, OK and close buttons, plus a BtnName
 * text node inside the OK button. The constructor adopts the subtree as a child, copies its bounds
 * and finds the four nodes, throwing ViewVerificationException on the first one absent. Each
 * button's Clicked is forwarded through an overridable handler to a matching public event. The
 * LaterBtn only reports clicks. The OkBtn and CloseBtn also have paired methods that send named
 * string events to their StateMachine, either marshalled through ContextMarshaller or sent
 * directly. Dispose detaches all three handlers.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsNetworkDownloadViewBase: Node
    {
        /// <summary>
        /// The logger is keyed by a fixed string, so subclasses log under this base's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsNetworkDownloadViewBase");
        /// <summary>
        /// Set only in InitializeComponent; after a successful constructor all five fields are
        /// non-null.
        /// </summary>
        protected Node _root;
        protected ButtonNode _laterBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        public Node SceneRoot { get {return _root;}}
        public ButtonNode LaterBtn { get {return _laterBtn;}}
        public ButtonNode OkBtn { get {return _okBtn;}}
        public BitmapTextNode BtnName { get {return _btnName;}}
        public ButtonNode CloseBtn { get {return _closeBtn;}}

        /// <summary>
        /// Raised only from OnLaterBtnClicked; without a subscriber a click is only logged.
        /// </summary>
        public event System.Action LaterBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;

        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root fails before
        /// anything is logged.
        /// </summary>
        public PopupsPopupsNetworkDownloadViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before AddChild so this wrapper covers the same area as the
            // hosted subtree.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This runs after AddChild, so a missing node makes the constructor throw with root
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
        /// Lookups run in the order LaterBtn, OkBtn, BtnName, CloseBtn, and the first missing node
        /// throws. For example, a tree lacking CloseBtn leaves _closeBtn null and no handlers
        /// attached, because subscription happens only after all four succeed. BtnName is searched
        /// only within the OK button's subtree.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _laterBtn = _root.BfSearch<ButtonNode>("LaterBtn");
            if(_laterBtn == null)
                throw new ViewVerificationException("Can not find field _laterBtn");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _laterBtn.Clicked += OnLaterBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// The event goes to ContextMarshaller.MarshalAsync with Game as the context; the _Sync
        /// twin uses Marshal.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// With marshal true the send is logged and passed to ContextMarshaller.Marshal; with false
        /// it is sent at once on the calling thread.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");

                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));

            }
            else
            {
                // The unmarshalled path writes no log entry.
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern as OkBtn_click_sound_play, with "click_sound_default".
        /// </summary>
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
        /// The close button also accepts "hide" and "up", which are not sent to the OK button here.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        public void CloseBtn_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));

            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern, sending "up" to the close button.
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
        /// Same pattern, sending "click_sound_play" to the close button.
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
        /// Virtual so a subclass can handle the click itself; an override that skips the base call
        /// stops both the log and the LaterBtnClicked event.
        /// </summary>
        protected virtual void OnLaterBtnClicked()
        {

            Log.Info("LaterBtnClicked");

            if (LaterBtnClicked != null)
            {
                LaterBtnClicked();
            }
        }

        /// <summary>
        /// Forwards an OK click to OkBtnClicked, or only logs it when nothing is subscribed.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {

            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Forwards a close click to CloseBtnClicked under the same rule.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {

            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }


        /// <summary>
        /// Detaches the three handlers added in InitializeComponent so the buttons no longer hold
        /// delegates to this view. The null checks cover fields left unset when construction threw
        /// during lookup. base.Dispose runs after the unsubscribes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_laterBtn != null) _laterBtn.Clicked -= OnLaterBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose (disposing);
        }
    }
}
