/*
 * Wraps an already loaded popup scene tree as a view. The constructor adds the given root node as
 * its only added child and copies its bounds. It then finds the close button, the update button
 * and a text node inside the update button, and throws ViewVerificationException if any one is
 * missing. Clicks on the two buttons are passed on as the public CloseBtnClicked and
 * UpdateBtnClicked events. Paired methods send named string events to the state machine of the
 * root or of one button, either through ContextMarshaller.MarshalAsync or, in the _Sync variants,
 * through ContextMarshaller.Marshal or directly. Dispose unhooks the click handlers before base
 * disposal.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsUpgradePopupViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance; constructor, lifecycle and dispose calls log
        /// at trace level, while sent events and clicks log at info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsUpgradePopupViewBase", null);

        /// <summary>
        /// Assigned in InitializeComponent; the root both anchors the name lookups and receives the
        /// Root_ state machine events.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _updateBtn;
        /// <summary>
        /// Found by searching under _updateBtn rather than _root, so only a BtnName inside the
        /// update button counts.
        /// </summary>
        protected BitmapTextNode _btnName;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public ButtonNode UpdateBtn
        {
            get { return _updateBtn; }
        }

        public BitmapTextNode BtnName
        {
            get { return _btnName; }
        }

        public event Action CloseBtnClicked;
        public event Action UpdateBtnClicked;

        /// <summary>
        /// Order matters: bounds are copied first so the view takes the root's size, then the root
        /// is attached, then lookups run. If a lookup throws, the root has already been added as a
        /// child when the exception leaves the constructor.
        /// </summary>
        public PopupsPopupsUpgradePopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each of the three nodes must be found by name and type or construction fails. Click
        /// handlers are hooked only after all three lookups succeed, so a failed lookup leaves no
        /// subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _updateBtn = _root.BfSearch<ButtonNode>("UpdateBtn");
            if (_updateBtn == null)
                throw new ViewVerificationException("Can not find field _updateBtn");

            _btnName = _updateBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _updateBtn.Clicked += OnUpdateBtnClicked;
        }

        /// <summary>
        /// Sends the newGame event to the root's state machine through MarshalAsync; the log line
        /// is written on the calling thread before the call is handed off.
        /// </summary>
        public void Root_newGame()
        {
            Log.Info("Sending event Root newGame", null);
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("newGame")));
        }

        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false it is sent on the calling thread and nothing is logged.
        /// </summary>
        public void Root_newGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root newGame", null);
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("newGame")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("newGame"));
            }
        }

        /// <summary>
        /// Same pattern as Root_newGame, with the event name newVersion.
        /// </summary>
        public void Root_newVersion()
        {
            Log.Info("Sending event Root newVersion", null);
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("newVersion")));
        }

        /// <summary>
        /// With marshal false, newVersion is sent straight to the root's state machine on the
        /// caller's thread, without logging.
        /// </summary>
        public void Root_newVersion_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root newVersion", null);
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("newVersion")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("newVersion"));
            }
        }

        /// <summary>
        /// Targets the close button's own state machine, not the root's, so only the button's
        /// states react to hide.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends up to the close button's state machine through MarshalAsync.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The sound events are plain string events; any effect depends on the states defined on
        /// the button.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends click_sound_default to the close button on the same path as click_sound_play.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The same sound events as the close button, sent to the update button's state machine
        /// instead.
        /// </summary>
        public void UpdateBtn_click_sound_play()
        {
            Log.Info("Sending event UpdateBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _updateBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void UpdateBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event UpdateBtn click_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _updateBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _updateBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends click_sound_default to the update button's state machine through MarshalAsync.
        /// </summary>
        public void UpdateBtn_click_sound_default()
        {
            Log.Info("Sending event UpdateBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _updateBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void UpdateBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event UpdateBtn click_sound_default", null);
                ContextMarshaller.Marshal(Game, () => _updateBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _updateBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked. An override that does not call base stops
        /// CloseBtnClicked from being raised. The null-conditional invoke makes a click with no
        /// subscribers a no-op.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked", null);
            CloseBtnClicked?.Invoke();
        }

        /// <summary>
        /// Same relay for the update button; override with a base call to keep UpdateBtnClicked
        /// firing.
        /// </summary>
        protected virtual void OnUpdateBtnClicked()
        {
            Log.Info("UpdateBtnClicked", null);
            UpdateBtnClicked?.Invoke();
        }

        /// <summary>
        /// Removing the handlers drops the buttons' references to this view. The null checks cover
        /// an instance whose lookups never finished, where a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose", null);
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_updateBtn != null)
                _updateBtn.Clicked -= OnUpdateBtnClicked;
            base.Dispose(disposing);
        }
    }
}
