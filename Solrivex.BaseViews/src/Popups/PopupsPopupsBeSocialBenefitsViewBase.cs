/*
 * Wraps a popup's scene subtree so code can find its parts and drive it. The constructor adopts
 * the given root node as a child and copies its bounds. It then looks up two text nodes and three
 * buttons by name, failing at construction if any is absent. Button clicks pass through protected
 * virtual handlers to public events. Public methods push named string events into the state
 * machine of the root or of a button, and Dispose detaches the click handlers before base
 * disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Base view: subclasses can override the click handlers, and callers use the accessors, events
    /// and state-event methods.
    /// </summary>
    public class PopupsPopupsBeSocialBenefitsViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor, kept as the target of the Root_ state events; the
        /// other node fields are found beneath it.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _loyaltyPointsText;
        protected BitmapTextNode _getCoinsText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _connectBtn;
        protected ButtonNode _playAsGuestBtn;

        public Node SceneRoot => _root;
        public BitmapTextNode LoyaltyPointsText => _loyaltyPointsText;
        public BitmapTextNode GetCoinsText => _getCoinsText;
        public ButtonNode CloseBtn => _closeBtn;
        public ButtonNode ConnectBtn => _connectBtn;
        public ButtonNode PlayAsGuestBtn => _playAsGuestBtn;

        public event Action CloseBtnClicked;
        public event Action ConnectBtnClicked;
        public event Action PlayAsGuestBtnClicked;

        /// <summary>
        /// One static logger shared by all instances, so trace and info lines from every popup of
        /// this type share this name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsBeSocialBenefitsViewBase));

        /// <summary>
        /// The base is built from root.Game and root.ContentManager before the body runs, so a null
        /// root throws before anything is logged. The bounds are copied first, then root is
        /// attached, then the named nodes are resolved; if a lookup throws, root is already a child
        /// of this node.
        /// </summary>
        public PopupsPopupsBeSocialBenefitsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base; an override must keep the base call.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each field is found by its exact name through BfSearch on the root. A null result throws
        /// ViewVerificationException naming the field, so a renamed or missing node in the scene
        /// fails here and not at first use. The three Clicked subscriptions come only after all
        /// five lookups succeed, so a failed lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText") ?? throw new ViewVerificationException($"Can not find field {nameof(_loyaltyPointsText)}");
            _getCoinsText = _root.BfSearch<BitmapTextNode>("GetCoinsText") ?? throw new ViewVerificationException($"Can not find field {nameof(_getCoinsText)}");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException($"Can not find field {nameof(_closeBtn)}");
            _connectBtn = _root.BfSearch<ButtonNode>("ConnectBtn") ?? throw new ViewVerificationException($"Can not find field {nameof(_connectBtn)}");
            _playAsGuestBtn = _root.BfSearch<ButtonNode>("PlayAsGuestBtn") ?? throw new ViewVerificationException($"Can not find field {nameof(_playAsGuestBtn)}");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _connectBtn.Clicked += OnConnectBtnClicked;
            _playAsGuestBtn.Clicked += OnPlayAsGuestBtnClicked;
        }

        /// <summary>
        /// Builds the "iOS" ParamEvent inside the lambda and hands it to
        /// ContextMarshaller.MarshalAsync with Game; the string must match an event the root's
        /// state machine handles.
        /// </summary>
        public void Root_iOS()
        {
            Log.Info("Sending event Root iOS");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("iOS")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs
        /// inline on the calling thread and skips the log line, so only marshalled sends appear in
        /// the log.
        /// </summary>
        public void Root_iOS_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root iOS");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("iOS")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("iOS"));
            }
        }

        /// <summary>
        /// Same pattern as Root_iOS with the "default" event on the root's state machine.
        /// </summary>
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sync twin of Root_default; marshal false sends inline without logging.
        /// </summary>
        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets the close button's own state machine, not the root; only the close button has
        /// hide and up events here.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal false sends "hide" on the caller's thread with no log entry.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button through MarshalAsync.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync twin of CloseBtn_up; the flag chooses Marshal or a direct, unlogged send.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sound events exist for all three buttons, each with a play and a default variant.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the close button through MarshalAsync.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the connect button's state machine.
        /// </summary>
        public void ConnectBtn_click_sound_play()
        {
            Log.Info("Sending event ConnectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync twin; marshal false sends inline without logging.
        /// </summary>
        public void ConnectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ConnectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _connectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the connect button through MarshalAsync.
        /// </summary>
        public void ConnectBtn_click_sound_default()
        {
            Log.Info("Sending event ConnectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _connectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void ConnectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ConnectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _connectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _connectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the guest button's state machine.
        /// </summary>
        public void PlayAsGuestBtn_click_sound_play()
        {
            Log.Info("Sending event PlayAsGuestBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _playAsGuestBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void PlayAsGuestBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PlayAsGuestBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _playAsGuestBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _playAsGuestBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the guest button through MarshalAsync.
        /// </summary>
        public void PlayAsGuestBtn_click_sound_default()
        {
            Log.Info("Sending event PlayAsGuestBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _playAsGuestBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync twin; marshal false sends inline without logging.
        /// </summary>
        public void PlayAsGuestBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PlayAsGuestBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _playAsGuestBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _playAsGuestBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. It logs, then raises
        /// CloseBtnClicked only when a listener is attached; an override that skips the base call
        /// stops the public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info($"{nameof(CloseBtnClicked)}");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for the connect button: log, then raise ConnectBtnClicked if anyone listens.
        /// </summary>
        protected virtual void OnConnectBtnClicked()
        {
            Log.Info($"{nameof(ConnectBtnClicked)}");

            if (ConnectBtnClicked != null)
            {
                ConnectBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for the guest button into PlayAsGuestBtnClicked.
        /// </summary>
        protected virtual void OnPlayAsGuestBtnClicked()
        {
            Log.Info($"{nameof(PlayAsGuestBtnClicked)}");

            if (PlayAsGuestBtnClicked != null)
            {
                PlayAsGuestBtnClicked();
            }
        }

        /// <summary>
        /// Each field is checked for null before unsubscribing, since a failed lookup can leave
        /// later fields null. Handlers are removed before base.Dispose, so the buttons no longer
        /// call back into this view once disposal proceeds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_connectBtn != null) _connectBtn.Clicked -= OnConnectBtnClicked;
            if (_playAsGuestBtn != null) _playAsGuestBtn.Clicked -= OnPlayAsGuestBtnClicked;
            base.Dispose(disposing);
        }
    }
}
