/*
 * Wraps the ask-friends-for-gift popup's node tree, resolves fourteen named nodes into protected
 * fields, and turns clicks on five of them into On...Clicked calls. Four of those calls raise
 * public events, while the invite click goes to a private delegate. SendRequestsBtn_dis and
 * SendRequestsBtn_up push "dis" and "up" events to the send-requests button's state machine. The
 * constructor adds the root as a child before the lookups run, and Dispose unhooks every handler
 * the lookups attached.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class AskFriendsForGift_mobileViewBase : Node
    {
        protected Node _root;
        protected CheckBoxNode _selectAllBtn;
        protected MultilineBitmapTextNode _errorMsgText;
        protected Node _genericLoaderContainer;
        protected ButtonNode _inviteBtn;
        protected ButtonNode _sendRequestsBtn;
        protected BitmapTextNode _sendRequestsBtnBtnName;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _okBtnBtnName;
        protected Node _touchIgnorArea1;
        protected Node _touchIgnorArea0;
        protected Node _slider;
        protected Node _placeItem;
        protected Node _treasureBoxPlacePopups4;
        protected ButtonNode _closeBtn;

        private Action InviteBtnClicked;

        public event Action SelectAllBtnClicked;
        public event Action SendRequestsBtnClicked;
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AskFriendsForGift_mobileViewBase");

        public AskFriendsForGift_mobileViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper reports the same area as the popup tree it
            // holds.
            BoundingRect = root.BoundingRect;

            AddChild(root);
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
        /// A lookup that returns null throws ViewVerificationException, which leaves later fields
        /// unset and no click handlers attached. Both button labels are named BtnName, so each one
        /// is searched from its own button rather than from _root to get the right node.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _selectAllBtn = _root.BfSearch<CheckBoxNode>("SelectAllBtn");
            if (_selectAllBtn == null) { throw new ViewVerificationException("Can not find field _selectAllBtn"); }
            _errorMsgText = _root.BfSearch<MultilineBitmapTextNode>("ErrorMsgText");
            if (_errorMsgText == null) { throw new ViewVerificationException("Can not find field _errorMsgText"); }
            _genericLoaderContainer = _root.BfSearch<Node>("GenericLoaderContainer");
            if (_genericLoaderContainer == null) { throw new ViewVerificationException("Can not find field _genericLoaderContainer"); }
            _inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == null) { throw new ViewVerificationException("Can not find field _inviteBtn"); }
            _sendRequestsBtn = _root.BfSearch<ButtonNode>("SendRequestsBtn");
            if (_sendRequestsBtn == null) { throw new ViewVerificationException("Can not find field _sendRequestsBtn"); }
            _sendRequestsBtnBtnName = _sendRequestsBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_sendRequestsBtnBtnName == null) { throw new ViewVerificationException("Can not find field _sendRequestsBtnBtnName"); }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) { throw new ViewVerificationException("Can not find field _okBtn"); }
            _okBtnBtnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_okBtnBtnName == null) { throw new ViewVerificationException("Can not find field _okBtnBtnName"); }
            _touchIgnorArea1 = _root.BfSearch<Node>("TouchIgnorArea1");
            if (_touchIgnorArea1 == null) { throw new ViewVerificationException("Can not find field _touchIgnorArea1"); }
            _touchIgnorArea0 = _root.BfSearch<Node>("TouchIgnorArea0");
            if (_touchIgnorArea0 == null) { throw new ViewVerificationException("Can not find field _touchIgnorArea0"); }
            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null) { throw new ViewVerificationException("Can not find field _slider"); }
            _placeItem = _root.BfSearch<Node>("PlaceItem");
            if (_placeItem == null) { throw new ViewVerificationException("Can not find field _placeItem"); }
            _treasureBoxPlacePopups4 = _root.BfSearch<Node>("TreasureBoxPlacePopups4");
            if (_treasureBoxPlacePopups4 == null) { throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups4"); }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }

            _selectAllBtn.Clicked += OnSelectAllBtnClicked;
            _inviteBtn.Clicked += OnInviteBtnClicked;
            _sendRequestsBtn.Clicked += OnSendRequestsBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        public void SendRequestsBtn_dis()
        {
            Log.Info("Sending event SendRequestsBtn dis");
            // ContextMarshaller receives the send together with Game instead of running it here,
            // so the "dis" event can arrive after this method returns. SendRequestsBtn_up works
            // the same way with "up".
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _sendRequestsBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
            );
        }

        public void SendRequestsBtn_up()
        {
            Log.Info("Sending event SendRequestsBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _sendRequestsBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
            );
        }

        /// <summary>
        /// Protected virtual so subclasses can override the reaction to the click. The base version
        /// logs the click and invokes SelectAllBtnClicked only when it has a subscriber, and the
        /// other four On...Clicked handlers follow the same pattern with their own delegate.
        /// </summary>
        protected virtual void OnSelectAllBtnClicked()
        {
            Log.Info("SelectAllBtnClicked");
            if (SelectAllBtnClicked != null)
            {
                SelectAllBtnClicked();
            }
        }

        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            if (InviteBtnClicked != null)
            {
                InviteBtnClicked();
            }
        }

        protected virtual void OnSendRequestsBtnClicked()
        {
            Log.Info("SendRequestsBtnClicked");
            if (SendRequestsBtnClicked != null)
            {
                SendRequestsBtnClicked();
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

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes the five handlers attached in InitializeComponent so the buttons stop
        /// calling into this view. The null checks skip any button field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_selectAllBtn != null) { _selectAllBtn.Clicked -= OnSelectAllBtnClicked; }
            if (_inviteBtn != null) { _inviteBtn.Clicked -= OnInviteBtnClicked; }
            if (_sendRequestsBtn != null) { _sendRequestsBtn.Clicked -= OnSendRequestsBtnClicked; }
            if (_okBtn != null) { _okBtn.Clicked -= OnOkBtnClicked; }
            if (_closeBtn != null) { _closeBtn.Clicked -= OnCloseBtnClicked; }

            base.Dispose(disposing);
        }

    }
}
