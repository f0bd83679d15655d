/*
 * Wraps a loaded node tree as the invite-friends popup. The constructor adopts the root's bounds
 * and adds it as a child, then InitializeComponent finds nine named nodes, throwing
 * ViewVerificationException at the first one that is missing, and hooks the three buttons. Each
 * button click is logged and forwarded as a public event. Four public methods send string events
 * to the state machines of the invite button, the scrolling area and the instruction node. Dispose
 * unhooks the click handlers that InitializeComponent attached.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public partial class InviteFriendsViewBase : Node
    {
        /// <summary>
        /// These three controls get Clicked handlers; the select-all control is a CheckBoxNode but
        /// is wired and unwired exactly like the two ButtonNodes.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected CheckBoxNode _selectAllBtn;
        protected ButtonNode _inviteBtn;
        /// <summary>
        /// These layout nodes are required just as the buttons are: a missing one aborts
        /// construction. They stay protected so derived views can reach them.
        /// </summary>
        protected Node _slider;
        protected Node _inviteScrollingArea;
        protected Node _touchIgnorArea0;
        protected Node _touchIgnorArea1;
        protected Node _inviteInstruction;
        protected BitmapTextNode _invitetionReward;
        public event System.Action CloseBtnClicked;
        public event System.Action SelectAllBtnClicked;
        public event System.Action InviteBtnClicked;

        #region Static Fields

        /// <summary>
        /// Static and shared, so every instance writes to the same logger category.
        /// </summary>
        protected static readonly ILogger Log;

        #endregion

        protected Node _root;

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root throws
        /// before the constructor trace is written. Bounds are copied before root is added as a
        /// child, and InitializeComponent runs last.
        /// </summary>
        public InviteFriendsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Lookups run in a fixed order and stop at the first node that is missing. Handlers are
        /// attached only after all nine are found, so a failed lookup leaves no handler attached to
        /// any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _selectAllBtn = _root.BfSearch<CheckBoxNode>("SelectAllBtn");
            if (_selectAllBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _selectAllBtn");
            _inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteBtn");
            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _slider");
            _inviteScrollingArea = _root.BfSearch<Node>("InviteScrollingArea");
            if (_inviteScrollingArea == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteScrollingArea");
            _touchIgnorArea0 = _root.BfSearch<Node>("TouchIgnorArea0");
            if (_touchIgnorArea0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touchIgnorArea0");
            _touchIgnorArea1 = _root.BfSearch<Node>("TouchIgnorArea1");
            if (_touchIgnorArea1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touchIgnorArea1");
            _inviteInstruction = _root.BfSearch<Node>("InviteInstruction");
            if (_inviteInstruction == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _inviteInstruction");
            _invitetionReward = _root.BfSearch<BitmapTextNode>("InvitetionReward");
            if (_invitetionReward == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _invitetionReward");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _selectAllBtn.Clicked += OnSelectAllBtnClicked;
            _inviteBtn.Clicked += OnInviteBtnClicked;
        }

        /// <summary>
        /// The log line is written as soon as this is called, but SendEvent runs inside the lambda
        /// handed to MarshalAsync with Game. The sibling method does the same with "up", so the two
        /// differ only in the string sent.
        /// </summary>
        public void InviteBtn_dis()
        {
            Log.Info("Sending event InviteBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inviteBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void InviteBtn_up()
        {
            Log.Info("Sending event InviteBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inviteBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// The lambda captures this and reads _inviteScrollingArea when it runs, not when it is
        /// queued.
        /// </summary>
        public void InviteScrollingArea_hide_msg()
        {
            Log.Info("Sending event InviteScrollingArea hide_msg");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inviteScrollingArea.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_msg")));
        }

        /// <summary>
        /// Sends "show" to the instruction node's state machine through the same MarshalAsync
        /// pattern.
        /// </summary>
        public void InviteInstruction_show()
        {
            Log.Info("Sending event InviteInstruction show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inviteInstruction.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        #region Protected Methods

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The trace is written before delegating, so the entry appears even if
            // base.OnInitialize throws.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each click handler logs first and raises its event only when it has subscribers, so a
        /// click with no listeners is still recorded.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // Invoking an event that has no subscribers would throw NullReferenceException, so
            // this check is needed.
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }

        protected virtual void OnSelectAllBtnClicked()
        {
            Log.Info("SelectAllBtnClicked");
            if (SelectAllBtnClicked != null) {
                SelectAllBtnClicked();
            }

        }

        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            if (InviteBtnClicked != null) {
                InviteBtnClicked();
            }

        }

        /// <summary>
        /// Removes all three button handlers, each guarded against a button that was never created,
        /// before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_selectAllBtn != null) {
                _selectAllBtn.Clicked -= OnSelectAllBtnClicked;
            }

            if (_inviteBtn != null) {
                _inviteBtn.Clicked -= OnInviteBtnClicked;
            }

            // Base disposal runs only after this view has removed its own handlers.
            base.Dispose(disposing);
        }

        #endregion

        #region Static Constructors

        /// <summary>
        /// Assigns the shared logger once, before the first instance is built.
        /// </summary>
        static InviteFriendsViewBase()
        {
            // The category is a string literal, so renaming the class leaves the log category
            // unchanged.
            Log = LogManagerFactory.DefaultLogManager.GetLogger("InviteFriendsViewBase");
        }

        #endregion

    }
}
