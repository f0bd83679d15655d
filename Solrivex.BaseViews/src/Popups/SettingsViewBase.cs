/*
 * Wraps a loaded settings-popup node tree in a Node, looks up its named child nodes by type, and
 * turns their clicks into public C# events. Construction copies the root's bounds, attaches the
 * root as a child and then resolves every named node, failing fast with ViewVerificationException
 * if one is missing. Callers drive the visual states by sending string events to the state
 * machines of the root and the three checkbox buttons. Subclasses can override the protected
 * On...Clicked methods. Dispose detaches the click handlers before the base disposal runs.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class SettingsViewBase : Node
    {
        /// <summary>
        /// The logger name is a fixed string, so a subclass logs under this name too unless it
        /// declares its own logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SettingsViewBase");

        /// <summary>
        /// Holds the node passed to the constructor; every lookup starts from it except the three
        /// BtnName labels.
        /// </summary>
        protected Node _root;
        protected Node _treasureBoxPlacePopups0;
        protected TtfTextNode _nameText;
        protected ButtonNode _termsBtn;
        protected Node _userAva;
        protected ButtonNode _privacyBtn;
        protected ButtonNode _logOutBtn;
        protected BitmapTextNode _versionText;
        protected BitmapTextNode _userId;
        protected ButtonNode _connectBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _sharingCheckbox;
        protected ButtonNode _notificationsCheckbox;
        protected ButtonNode _soundsCheckbox;
        protected ButtonNode _reteUsBtn;
        /// <summary>
        /// Looked up under _reteUsBtn rather than _root, because the same name BtnName is searched
        /// under three buttons and each label must come from its own button; the invite and contact
        /// labels follow the same rule.
        /// </summary>
        protected BitmapTextNode _reteUsBtnBtnName;
        protected ButtonNode _inviteBtn;
        protected BitmapTextNode _inviteBtnBtnName;
        protected ButtonNode _contactBtn;
        protected BitmapTextNode _contactBtnBtnName;

        /// <summary>
        /// The bounds are copied and the root is attached before InitializeComponent runs, so if a
        /// lookup throws, the exception leaves the constructor after root has already been added as
        /// a child.
        /// </summary>
        public SettingsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup is followed by a null check, since default of a reference type is null. A
        /// failed check throws ViewVerificationException naming the field, so construction stops at
        /// the first of the nineteen lookups, in listed order, that finds nothing. Click handlers
        /// are wired only after all nineteen lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _treasureBoxPlacePopups0 = _root.BfSearch<Node>("TreasureBoxPlacePopups0");
            if (_treasureBoxPlacePopups0 == default(Node))
                throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups0");
            _nameText = _root.BfSearch<TtfTextNode>("NameText");
            if (_nameText == default(TtfTextNode))
                throw new ViewVerificationException("Can not find field _nameText");
            _termsBtn = _root.BfSearch<ButtonNode>("TermsBtn");
            if (_termsBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _termsBtn");
            _userAva = _root.BfSearch<Node>("UserAva");
            if (_userAva == default(Node))
                throw new ViewVerificationException("Can not find field _userAva");
            _privacyBtn = _root.BfSearch<ButtonNode>("PrivacyBtn");
            if (_privacyBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _privacyBtn");
            _logOutBtn = _root.BfSearch<ButtonNode>("LogOutBtn");
            if (_logOutBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _logOutBtn");
            _versionText = _root.BfSearch<BitmapTextNode>("VersionText");
            if (_versionText == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _versionText");
            _userId = _root.BfSearch<BitmapTextNode>("UserId");
            if (_userId == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _userId");
            _connectBtn = _root.BfSearch<ButtonNode>("ConnectBtn");
            if (_connectBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _connectBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _closeBtn");
            _sharingCheckbox = _root.BfSearch<ButtonNode>("SharingCheckbox");
            if (_sharingCheckbox == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _sharingCheckbox");
            _notificationsCheckbox = _root.BfSearch<ButtonNode>("NotificationsCheckbox");
            if (_notificationsCheckbox == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _notificationsCheckbox");
            _soundsCheckbox = _root.BfSearch<ButtonNode>("SoundsCheckbox");
            if (_soundsCheckbox == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _soundsCheckbox");
            _reteUsBtn = _root.BfSearch<ButtonNode>("ReteUsBtn");
            if (_reteUsBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _reteUsBtn");
            _reteUsBtnBtnName = _reteUsBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_reteUsBtnBtnName == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _reteUsBtnBtnName");
            _inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _inviteBtn");
            _inviteBtnBtnName = _inviteBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_inviteBtnBtnName == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _inviteBtnBtnName");
            _contactBtn = _root.BfSearch<ButtonNode>("ContactBtn");
            if (_contactBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _contactBtn");
            _contactBtnBtnName = _contactBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_contactBtnBtnName == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _contactBtnBtnName");

            _termsBtn.Clicked += OnTermsBtnClicked;
            _privacyBtn.Clicked += OnPrivacyBtnClicked;
            _logOutBtn.Clicked += OnLogOutBtnClicked;
            _connectBtn.Clicked += OnConnectBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _sharingCheckbox.Clicked += OnSharingCheckboxClicked;
            _notificationsCheckbox.Clicked += OnNotificationsCheckboxClicked;
            _soundsCheckbox.Clicked += OnSoundsCheckboxClicked;
            _reteUsBtn.Clicked += OnReteUsBtnClicked;
            _inviteBtn.Clicked += OnInviteBtnClicked;
            _contactBtn.Clicked += OnContactBtnClicked;
        }

        /// <summary>
        /// With marshal true (the default), the send is handed to ContextMarshaller.Marshal with
        /// Game and the method returns. With false, the event goes straight to _root's state
        /// machine on the calling thread, and nothing is logged. The other three Root_..._Sync
        /// methods follow the same pattern with their own event names.
        /// </summary>
        public void Root_connected_no_invite_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root connected_no_invite");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("connected_no_invite")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("connected_no_invite"));
        }

        public void Root_disconnected_no_invite_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root disconnected_no_invite");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("disconnected_no_invite")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("disconnected_no_invite"));
        }

        public void Root_connected_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root connected");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("connected")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("connected"));
        }

        public void Root_disconnected_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root disconnected");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("disconnected")));
                return;
            }
            _root.StateMachine.SendEvent(new ParamEvent<string>("disconnected"));
        }

        /// <summary>
        /// The checkbox state methods have no direct path: they always go through
        /// ContextMarshaller.MarshalAsync. They send "disabled" or "enabled" to that checkbox's own
        /// state machine, not to the root's.
        /// </summary>
        public void SharingCheckbox_disabled()
        {
            Log.Info("Sending event SharingCheckbox disabled");
            ContextMarshaller.MarshalAsync(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<string>("disabled")));
        }

        public void SharingCheckbox_enabled()
        {
            Log.Info("Sending event SharingCheckbox enabled");
            ContextMarshaller.MarshalAsync(Game, () => _sharingCheckbox.StateMachine.SendEvent(new ParamEvent<string>("enabled")));
        }

        public void NotificationsCheckbox_disabled()
        {
            Log.Info("Sending event NotificationsCheckbox disabled");
            ContextMarshaller.MarshalAsync(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("disabled")));
        }

        public void NotificationsCheckbox_enabled()
        {
            Log.Info("Sending event NotificationsCheckbox enabled");
            ContextMarshaller.MarshalAsync(Game, () => _notificationsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("enabled")));
        }

        public void SoundsCheckbox_disabled()
        {
            Log.Info("Sending event SoundsCheckbox disabled");
            ContextMarshaller.MarshalAsync(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("disabled")));
        }

        public void SoundsCheckbox_enabled()
        {
            Log.Info("Sending event SoundsCheckbox enabled");
            ContextMarshaller.MarshalAsync(Game, () => _soundsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("enabled")));
        }

        /// <summary>
        /// Every click event here follows one pattern: the button's Clicked calls the protected
        /// virtual handler, which logs and raises the event. Because of ?.Invoke, a click with no
        /// subscribers does nothing beyond logging. An override that skips the base call stops the
        /// public event from firing.
        /// </summary>
        public event Action TermsBtnClicked;

        protected virtual void OnTermsBtnClicked()
        {
            Log.Info("TermsBtnClicked");
            TermsBtnClicked?.Invoke();
        }

        public event Action PrivacyBtnClicked;

        protected virtual void OnPrivacyBtnClicked()
        {
            Log.Info("PrivacyBtnClicked");
            PrivacyBtnClicked?.Invoke();
        }

        public event Action LogOutBtnClicked;

        protected virtual void OnLogOutBtnClicked()
        {
            Log.Info("LogOutBtnClicked");
            LogOutBtnClicked?.Invoke();
        }

        public event Action ConnectBtnClicked;

        protected virtual void OnConnectBtnClicked()
        {
            Log.Info("ConnectBtnClicked");
            ConnectBtnClicked?.Invoke();
        }

        public event Action CloseBtnClicked;

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        public event Action SharingCheckboxClicked;

        protected virtual void OnSharingCheckboxClicked()
        {
            Log.Info("SharingCheckboxClicked");
            SharingCheckboxClicked?.Invoke();
        }

        public event Action NotificationsCheckboxClicked;

        protected virtual void OnNotificationsCheckboxClicked()
        {
            Log.Info("NotificationsCheckboxClicked");
            NotificationsCheckboxClicked?.Invoke();
        }

        public event Action SoundsCheckboxClicked;

        protected virtual void OnSoundsCheckboxClicked()
        {
            Log.Info("SoundsCheckboxClicked");
            SoundsCheckboxClicked?.Invoke();
        }

        public event Action ReteUsBtnClicked;

        protected virtual void OnReteUsBtnClicked()
        {
            Log.Info("ReteUsBtnClicked");
            ReteUsBtnClicked?.Invoke();
        }

        public event Action InviteBtnClicked;

        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            InviteBtnClicked?.Invoke();
        }

        public event Action ContactBtnClicked;

        protected virtual void OnContactBtnClicked()
        {
            Log.Info("ContactBtnClicked");
            ContactBtnClicked?.Invoke();
        }


        /// <summary>
        /// The handlers are removed before base.Dispose. Each removal is guarded by a null check,
        /// so a field that holds no node is skipped instead of throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_termsBtn != null)
                _termsBtn.Clicked -= OnTermsBtnClicked;
            if (_privacyBtn != null)
                _privacyBtn.Clicked -= OnPrivacyBtnClicked;
            if (_logOutBtn != null)
                _logOutBtn.Clicked -= OnLogOutBtnClicked;
            if (_connectBtn != null)
                _connectBtn.Clicked -= OnConnectBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_sharingCheckbox != null)
                _sharingCheckbox.Clicked -= OnSharingCheckboxClicked;
            if (_notificationsCheckbox != null)
                _notificationsCheckbox.Clicked -= OnNotificationsCheckboxClicked;
            if (_soundsCheckbox != null)
                _soundsCheckbox.Clicked -= OnSoundsCheckboxClicked;
            if (_reteUsBtn != null)
                _reteUsBtn.Clicked -= OnReteUsBtnClicked;
            if (_inviteBtn != null)
                _inviteBtn.Clicked -= OnInviteBtnClicked;
            if (_contactBtn != null)
                _contactBtn.Clicked -= OnContactBtnClicked;
            base.Dispose(disposing);
        }
    }
}
