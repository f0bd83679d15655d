/*
 * Wraps a profile popup's scene node: the node's bounds are adopted, the node is added as a child,
 * and eighteen buttons are found by name under it, among them close, minimize, edit, VIP tier, two
 * FB buttons, seven status_btn slots and five game_N_btn slots. Each button's Clicked calls a
 * virtual handler that logs and raises a parameterless event, so owners wire behaviour by
 * subscribing and subclasses by overriding. Construction fails with a ViewVerificationException on
 * the first missing button, before any handler is attached, and Dispose detaches all eighteen
 * handlers before the base disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class ProfileViewBase : Node
    {
        /// <summary>
        /// Shared by every instance and set only in the static constructor, which C# guarantees has
        /// run before the constructor's first Trace call.
        /// </summary>
        private static readonly ILogger Log;
        protected ButtonNode _closeBtn;
        protected ButtonNode _minimizeBtn;
        /// <summary>
        /// Status buttons are declared, looked up and wired from 6 down to 0; the index is part of
        /// the node name and nothing else in this class ranks them.
        /// </summary>
        protected ButtonNode _status_btn_6;
        protected ButtonNode _status_btn_5;
        protected ButtonNode _status_btn_4;
        protected ButtonNode _status_btn_3;
        protected ButtonNode _status_btn_2;
        protected ButtonNode _status_btn_1;
        protected ButtonNode _status_btn_0;
        protected ButtonNode _editBtn;
        /// <summary>
        /// Game slot buttons follow the same descending order, 4 to 0, in declaration, lookup,
        /// subscription and Dispose.
        /// </summary>
        protected ButtonNode _game_4_btn;
        protected ButtonNode _game_3_btn;
        protected ButtonNode _game_2_btn;
        protected ButtonNode _game_1_btn;
        protected ButtonNode _game_0_btn;
        /// <summary>
        /// The FB fields lower-case only the first letter of the node name, so node FBInviteBtn is
        /// held in _fBInviteBtn and its error message reports _fBInviteBtn.
        /// </summary>
        protected ButtonNode _fBInviteBtn;
        protected ButtonNode _fBConnectBtn;
        protected ButtonNode _vipTierBtn;
        /// <summary>
        /// Each event is a plain Action with no payload and stays null until subscribed; names such
        /// as status_btn_6Clicked and game_0_btnClicked keep the node's spelling.
        /// </summary>
        public event System.Action CloseBtnClicked;
        public event System.Action MinimizeBtnClicked;
        public event System.Action status_btn_6Clicked;
        public event System.Action status_btn_5Clicked;
        public event System.Action status_btn_4Clicked;
        public event System.Action status_btn_3Clicked;
        public event System.Action status_btn_2Clicked;
        public event System.Action status_btn_1Clicked;
        public event System.Action status_btn_0Clicked;
        public event System.Action EditBtnClicked;
        public event System.Action game_4_btnClicked;
        public event System.Action game_3_btnClicked;
        public event System.Action game_2_btnClicked;
        public event System.Action game_1_btnClicked;
        public event System.Action game_0_btnClicked;
        public event System.Action FBInviteBtnClicked;
        public event System.Action FBConnectBtnClicked;
        public event System.Action VipTierBtnClicked;

        /// <summary>
        /// The same node passed to the constructor, kept so subclasses can search it for nodes this
        /// class does not look up.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// root must be non-null, since its Game and ContentManager are read in the base call
        /// before the body runs.
        /// </summary>
        public ProfileViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copying root's bounds first makes the wrapper cover exactly the area of the content
            // it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so root is already a child of this node while the lookups search it.
            InitializeComponent(root);
        }

        /// <summary>
        /// Lookups and subscriptions run as two phases: all eighteen lookups come first and throw
        /// on the first null, e.g. if status_btn_3 is absent the message names _status_btn_3 and
        /// buttons 6 to 4 have been found but not wired. Only when every lookup succeeds are the
        /// handlers attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _minimizeBtn = _root.BfSearch<ButtonNode>("MinimizeBtn");
            if (_minimizeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _minimizeBtn");
            _status_btn_6 = _root.BfSearch<ButtonNode>("status_btn_6");
            if (_status_btn_6 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_6");
            _status_btn_5 = _root.BfSearch<ButtonNode>("status_btn_5");
            if (_status_btn_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_5");
            _status_btn_4 = _root.BfSearch<ButtonNode>("status_btn_4");
            if (_status_btn_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_4");
            _status_btn_3 = _root.BfSearch<ButtonNode>("status_btn_3");
            if (_status_btn_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_3");
            _status_btn_2 = _root.BfSearch<ButtonNode>("status_btn_2");
            if (_status_btn_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_2");
            _status_btn_1 = _root.BfSearch<ButtonNode>("status_btn_1");
            if (_status_btn_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_1");
            _status_btn_0 = _root.BfSearch<ButtonNode>("status_btn_0");
            if (_status_btn_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _status_btn_0");
            _editBtn = _root.BfSearch<ButtonNode>("EditBtn");
            if (_editBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _editBtn");
            _game_4_btn = _root.BfSearch<ButtonNode>("game_4_btn");
            if (_game_4_btn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _game_4_btn");
            _game_3_btn = _root.BfSearch<ButtonNode>("game_3_btn");
            if (_game_3_btn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _game_3_btn");
            _game_2_btn = _root.BfSearch<ButtonNode>("game_2_btn");
            if (_game_2_btn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _game_2_btn");
            _game_1_btn = _root.BfSearch<ButtonNode>("game_1_btn");
            if (_game_1_btn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _game_1_btn");
            _game_0_btn = _root.BfSearch<ButtonNode>("game_0_btn");
            if (_game_0_btn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _game_0_btn");
            _fBInviteBtn = _root.BfSearch<ButtonNode>("FBInviteBtn");
            if (_fBInviteBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fBInviteBtn");
            _fBConnectBtn = _root.BfSearch<ButtonNode>("FBConnectBtn");
            if (_fBConnectBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fBConnectBtn");
            _vipTierBtn = _root.BfSearch<ButtonNode>("VipTierBtn");
            if (_vipTierBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _vipTierBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _minimizeBtn.Clicked += OnMinimizeBtnClicked;
            _status_btn_6.Clicked += Onstatus_btn_6Clicked;
            _status_btn_5.Clicked += Onstatus_btn_5Clicked;
            _status_btn_4.Clicked += Onstatus_btn_4Clicked;
            _status_btn_3.Clicked += Onstatus_btn_3Clicked;
            _status_btn_2.Clicked += Onstatus_btn_2Clicked;
            _status_btn_1.Clicked += Onstatus_btn_1Clicked;
            _status_btn_0.Clicked += Onstatus_btn_0Clicked;
            _editBtn.Clicked += OnEditBtnClicked;
            _game_4_btn.Clicked += Ongame_4_btnClicked;
            _game_3_btn.Clicked += Ongame_3_btnClicked;
            _game_2_btn.Clicked += Ongame_2_btnClicked;
            _game_1_btn.Clicked += Ongame_1_btnClicked;
            _game_0_btn.Clicked += Ongame_0_btnClicked;
            _fBInviteBtn.Clicked += OnFBInviteBtnClicked;
            _fBConnectBtn.Clicked += OnFBConnectBtnClicked;
            _vipTierBtn.Clicked += OnVipTierBtnClicked;
        }

        /// <summary>
        /// Runs once per type before first use, so every instance shares one logger named after
        /// this class and its log lines can be filtered by view.
        /// </summary>
        static ProfileViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("ProfileViewBase");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void OnInitialize()
        {
            // Traced before calling the base, so this line appears even if base initialization
            // throws.
            Log.Trace("OnInitialize");

            // Adds only the trace line to the base behaviour.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Logged before the base teardown, so the entry appears even if that teardown fails.
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Logs the click, then passes it to subscribers. Overrides may replace this or call it to
        /// keep the log line and the event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // The log text matches the event name, so each click in the log can be tied to the
            // event it raises.
            Log.Info("CloseBtnClicked");
            // Invoking an event with no subscribers would throw NullReferenceException, so a click
            // with no subscribers is only logged.
            if (CloseBtnClicked != null)
            {
                // Subscribers run synchronously inside the button's click dispatch, so an
                // exception from one of them propagates out of this handler.
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern as the close button: log, then raise MinimizeBtnClicked only if someone
        /// subscribed.
        /// </summary>
        protected virtual void OnMinimizeBtnClicked()
        {
            Log.Info("MinimizeBtnClicked");
            if (MinimizeBtnClicked != null)
            {
                MinimizeBtnClicked();
            }
        }

        /// <summary>
        /// The status_btn handlers below repeat the same pattern. Each button has its own event, so
        /// a subscriber picks a slot by choosing which event to hook.
        /// </summary>
        protected virtual void Onstatus_btn_6Clicked()
        {
            Log.Info("status_btn_6Clicked");
            if (status_btn_6Clicked != null)
            {
                status_btn_6Clicked();
            }
        }

        protected virtual void Onstatus_btn_5Clicked()
        {
            Log.Info("status_btn_5Clicked");
            if (status_btn_5Clicked != null)
            {
                status_btn_5Clicked();
            }
        }

        protected virtual void Onstatus_btn_4Clicked()
        {
            Log.Info("status_btn_4Clicked");
            if (status_btn_4Clicked != null)
            {
                status_btn_4Clicked();
            }
        }

        protected virtual void Onstatus_btn_3Clicked()
        {
            Log.Info("status_btn_3Clicked");
            if (status_btn_3Clicked != null)
            {
                status_btn_3Clicked();
            }
        }

        protected virtual void Onstatus_btn_2Clicked()
        {
            Log.Info("status_btn_2Clicked");
            if (status_btn_2Clicked != null)
            {
                status_btn_2Clicked();
            }
        }

        protected virtual void Onstatus_btn_1Clicked()
        {
            Log.Info("status_btn_1Clicked");
            if (status_btn_1Clicked != null)
            {
                status_btn_1Clicked();
            }
        }

        protected virtual void Onstatus_btn_0Clicked()
        {
            Log.Info("status_btn_0Clicked");
            if (status_btn_0Clicked != null)
            {
                status_btn_0Clicked();
            }
        }

        /// <summary>
        /// Logs the click, then raises EditBtnClicked if it has subscribers.
        /// </summary>
        protected virtual void OnEditBtnClicked()
        {
            Log.Info("EditBtnClicked");
            if (EditBtnClicked != null)
            {
                EditBtnClicked();
            }
        }

        /// <summary>
        /// The game_N_btn handlers repeat the pattern, with one event per slot from 0 to 4.
        /// </summary>
        protected virtual void Ongame_4_btnClicked()
        {
            Log.Info("game_4_btnClicked");
            if (game_4_btnClicked != null)
            {
                game_4_btnClicked();
            }
        }

        protected virtual void Ongame_3_btnClicked()
        {
            Log.Info("game_3_btnClicked");
            if (game_3_btnClicked != null)
            {
                game_3_btnClicked();
            }
        }

        protected virtual void Ongame_2_btnClicked()
        {
            Log.Info("game_2_btnClicked");
            if (game_2_btnClicked != null)
            {
                game_2_btnClicked();
            }
        }

        protected virtual void Ongame_1_btnClicked()
        {
            Log.Info("game_1_btnClicked");
            if (game_1_btnClicked != null)
            {
                game_1_btnClicked();
            }
        }

        protected virtual void Ongame_0_btnClicked()
        {
            Log.Info("game_0_btnClicked");
            if (game_0_btnClicked != null)
            {
                game_0_btnClicked();
            }
        }

        /// <summary>
        /// Logs the click and raises FBInviteBtnClicked when it has subscribers.
        /// </summary>
        protected virtual void OnFBInviteBtnClicked()
        {
            // FB invite and FB connect are separate events; nothing here checks any connection
            // state before raising either.
            Log.Info("FBInviteBtnClicked");
            if (FBInviteBtnClicked != null)
            {
                FBInviteBtnClicked();
            }
        }

        /// <summary>
        /// Logs the click and raises FBConnectBtnClicked when it has subscribers.
        /// </summary>
        protected virtual void OnFBConnectBtnClicked()
        {
            Log.Info("FBConnectBtnClicked");
            if (FBConnectBtnClicked != null)
            {
                FBConnectBtnClicked();
            }
        }

        /// <summary>
        /// Logs the click and raises VipTierBtnClicked when it has subscribers.
        /// </summary>
        protected virtual void OnVipTierBtnClicked()
        {
            // VIP tier raises its event with no tier value, so a subscriber must look the tier up
            // itself.
            Log.Info("VipTierBtnClicked");
            if (VipTierBtnClicked != null)
            {
                VipTierBtnClicked();
            }
        }

        /// <summary>
        /// Detaches every button handler so the buttons stop holding this view and cannot call into
        /// it after disposal. Each button is checked for null because a field may never have been
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Traced before any handler is removed, so the entry is written even if a later step
            // throws.
            Log.Trace("Dispose");

            // A button field left null is skipped, not dereferenced.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_minimizeBtn != null)
            {
                _minimizeBtn.Clicked -= OnMinimizeBtnClicked;
            }

            if (_status_btn_6 != null)
            {
                _status_btn_6.Clicked -= Onstatus_btn_6Clicked;
            }

            if (_status_btn_5 != null)
            {
                _status_btn_5.Clicked -= Onstatus_btn_5Clicked;
            }

            if (_status_btn_4 != null)
            {
                _status_btn_4.Clicked -= Onstatus_btn_4Clicked;
            }

            if (_status_btn_3 != null)
            {
                _status_btn_3.Clicked -= Onstatus_btn_3Clicked;
            }

            if (_status_btn_2 != null)
            {
                _status_btn_2.Clicked -= Onstatus_btn_2Clicked;
            }

            if (_status_btn_1 != null)
            {
                _status_btn_1.Clicked -= Onstatus_btn_1Clicked;
            }

            if (_status_btn_0 != null)
            {
                _status_btn_0.Clicked -= Onstatus_btn_0Clicked;
            }

            if (_editBtn != null)
            {
                _editBtn.Clicked -= OnEditBtnClicked;
            }

            if (_game_4_btn != null)
            {
                _game_4_btn.Clicked -= Ongame_4_btnClicked;
            }

            if (_game_3_btn != null)
            {
                _game_3_btn.Clicked -= Ongame_3_btnClicked;
            }

            if (_game_2_btn != null)
            {
                _game_2_btn.Clicked -= Ongame_2_btnClicked;
            }

            if (_game_1_btn != null)
            {
                _game_1_btn.Clicked -= Ongame_1_btnClicked;
            }

            if (_game_0_btn != null)
            {
                _game_0_btn.Clicked -= Ongame_0_btnClicked;
            }

            if (_fBInviteBtn != null)
            {
                _fBInviteBtn.Clicked -= OnFBInviteBtnClicked;
            }

            if (_fBConnectBtn != null)
            {
                _fBConnectBtn.Clicked -= OnFBConnectBtnClicked;
            }

            if (_vipTierBtn != null)
            {
                // VIP tier is the last of the eighteen detachments, in the same order the handlers
                // were attached.
                _vipTierBtn.Clicked -= OnVipTierBtnClicked;
            }

            // Runs last, so all handlers are detached before the base tears the node down.
            base.Dispose(disposing);
        }
    }
}
