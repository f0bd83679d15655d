/*
 * Wraps a loaded scene node as an info popup with two pages and a set of chili progress groups.
 * The constructor adopts the root node and resolves every named child up front, throwing
 * ViewVerificationException on the first one it cannot find. It then subscribes to the close and
 * change-page buttons and re-raises their clicks as plain events. The command methods drive the
 * page and button state machines by sending named string events. Dispose removes the two click
 * subscriptions that InitializeComponent added.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{   
    public class InfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InfoViewBase");
        #region Instance Fields
        protected Node _root;
        /// <summary>
        /// Parent node for every lookup except the progress groups, and the state machine that
        /// receives the page_0 and page_1 events.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _changePageBtn;
        protected Node _logo;
        protected Node _indicator;
        /// <summary>
        /// The nine progress groups are searched only under this node, not under _modes directly.
        /// </summary>
        protected Node _chiliStates;
        /// <summary>
        /// Each group is one of mild, medium or hot with a suffix 0 to 2, and holds a round number
        /// text, a win text and a progress bar. The children are searched under their own group, so
        /// the repeated child names resolve to different nodes per group.
        /// </summary>
        protected Node _mildProgress_0;
        protected BitmapTextNode _mildProgress_0roundNumberTxt;
        protected BitmapTextNode _mildProgress_0MildWinTxt;
        protected ProgressBarNode _mildProgress_0mildProgress;
        protected Node _mediumProgress_0;
        protected BitmapTextNode _mediumProgress_0roundNumberTxt;
        protected BitmapTextNode _mediumProgress_0MildWinTxt;
        protected ProgressBarNode _mediumProgress_0mediumProgress;
        protected Node _hotProgress_0;
        protected BitmapTextNode _hotProgress_0roundNumberTxt;
        protected BitmapTextNode _hotProgress_0MildWinTxt;
        protected ProgressBarNode _hotProgress_0hotProgress;
        protected Node _mildProgress_1;
        protected BitmapTextNode _mildProgress_1roundNumberTxt;
        protected BitmapTextNode _mildProgress_1MildWinTxt;
        protected ProgressBarNode _mildProgress_1mildProgress;
        protected Node _mediumProgress_1;
        protected BitmapTextNode _mediumProgress_1roundNumberTxt;
        protected BitmapTextNode _mediumProgress_1MildWinTxt;
        protected ProgressBarNode _mediumProgress_1mediumProgress;
        protected Node _hotProgress_1;
        protected BitmapTextNode _hotProgress_1roundNumberTxt;
        protected BitmapTextNode _hotProgress_1MildWinTxt;
        protected ProgressBarNode _hotProgress_1hotProgress;
        protected Node _mildProgress_2;
        protected BitmapTextNode _mildProgress_2roundNumberTxt;
        protected BitmapTextNode _mildProgress_2MildWinTxt;
        protected ProgressBarNode _mildProgress_2mildProgress;
        protected Node _mediumProgress_2;
        protected BitmapTextNode _mediumProgress_2roundNumberTxt;
        protected BitmapTextNode _mediumProgress_2MildWinTxt;
        protected ProgressBarNode _mediumProgress_2mediumProgress;
        protected Node _hotProgress_2;
        protected BitmapTextNode _hotProgress_2roundNumberTxt;
        protected BitmapTextNode _hotProgress_2MildWinTxt;
        protected ProgressBarNode _hotProgress_2hotProgress;
        protected Node _pepper;
        public Node Modes {
            get { return _modes; }
        }
        public Node Logo {
            get { return _logo; }
        }
        public Node Indicator {
            get { return _indicator; }
        }
        public Node ChiliStates {
            get { return _chiliStates; }
        }
        public Node Pepper {
            get { return _pepper; }
        }
        #endregion
        #region Events
        public event Action CloseBtnClicked;
        public event Action ChangePageBtnClicked;
        #endregion
        #region Construction
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base call
        /// before anything is logged. BoundingRect is copied from root so this wrapper takes the
        /// root's size. The root is added as a child before its descendants are resolved.
        /// </summary>
        public InfoViewBase(Node root) 
            : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #region Initialize / Deinitialize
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
        #endregion
        #region Initialize Component
        /// <summary>
        /// Each lookup must succeed, because the first failure throws and leaves the later fields
        /// null. Click handlers are attached only after every lookup has passed, so a failed view
        /// never subscribes to its buttons.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) {
                throw new ViewVerificationException("Can not find field _modes");
            }
            
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            
            _changePageBtn = _modes.BfSearch<ButtonNode>("ChangePageBtn");
            if (_changePageBtn == null) {
                throw new ViewVerificationException("Can not find field _changePageBtn");
            }
            
            _logo = _modes.BfSearch<Node>("logo");
            if (_logo == null) {
                throw new ViewVerificationException("Can not find field _logo");
            }
            
            _indicator = _modes.BfSearch<Node>("indicator");
            if (_indicator == null) {
                throw new ViewVerificationException("Can not find field _indicator");
            }
            
            _chiliStates = _modes.BfSearch<Node>("ChiliStates");
            if (_chiliStates == null) {
                throw new ViewVerificationException("Can not find field _chiliStates");
            }
            
            _mildProgress_0 = _chiliStates.BfSearch<Node>("mildProgress_0");
            if (_mildProgress_0 == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_0");
            }
            
            _mildProgress_0roundNumberTxt = _mildProgress_0.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_mildProgress_0roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_0roundNumberTxt");
            }
            
            _mildProgress_0MildWinTxt = _mildProgress_0.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mildProgress_0MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_0MildWinTxt");
            }
            
            _mildProgress_0mildProgress = _mildProgress_0.BfSearch<ProgressBarNode>("mildProgress");
            if (_mildProgress_0mildProgress == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_0mildProgress");
            }
            
            _mediumProgress_0 = _chiliStates.BfSearch<Node>("mediumProgress_0");
            if (_mediumProgress_0 == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_0");
            }
            
            _mediumProgress_0roundNumberTxt = _mediumProgress_0.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_mediumProgress_0roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_0roundNumberTxt");
            }
            
            _mediumProgress_0MildWinTxt = _mediumProgress_0.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mediumProgress_0MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_0MildWinTxt");
            }
            
            _mediumProgress_0mediumProgress = _mediumProgress_0.BfSearch<ProgressBarNode>("mediumProgress");
            if (_mediumProgress_0mediumProgress == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_0mediumProgress");
            }
            
            _hotProgress_0 = _chiliStates.BfSearch<Node>("hotProgress_0");
            if (_hotProgress_0 == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_0");
            }
            
            _hotProgress_0roundNumberTxt = _hotProgress_0.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_hotProgress_0roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_0roundNumberTxt");
            }
            
            _hotProgress_0MildWinTxt = _hotProgress_0.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_hotProgress_0MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_0MildWinTxt");
            }
            
            _hotProgress_0hotProgress = _hotProgress_0.BfSearch<ProgressBarNode>("hotProgress");
            if (_hotProgress_0hotProgress == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_0hotProgress");
            }
            
            _mildProgress_1 = _chiliStates.BfSearch<Node>("mildProgress_1");
            if (_mildProgress_1 == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_1");
            }
            
            _mildProgress_1roundNumberTxt = _mildProgress_1.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_mildProgress_1roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_1roundNumberTxt");
            }
            
            _mildProgress_1MildWinTxt = _mildProgress_1.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mildProgress_1MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_1MildWinTxt");
            }
            
            _mildProgress_1mildProgress = _mildProgress_1.BfSearch<ProgressBarNode>("mildProgress");
            if (_mildProgress_1mildProgress == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_1mildProgress");
            }
            
            _mediumProgress_1 = _chiliStates.BfSearch<Node>("mediumProgress_1");
            if (_mediumProgress_1 == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_1");
            }
            
            _mediumProgress_1roundNumberTxt = _mediumProgress_1.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_mediumProgress_1roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_1roundNumberTxt");
            }
            
            _mediumProgress_1MildWinTxt = _mediumProgress_1.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mediumProgress_1MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_1MildWinTxt");
            }
            
            _mediumProgress_1mediumProgress = _mediumProgress_1.BfSearch<ProgressBarNode>("mediumProgress");
            if (_mediumProgress_1mediumProgress == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_1mediumProgress");
            }
            
            _hotProgress_1 = _chiliStates.BfSearch<Node>("hotProgress_1");
            if (_hotProgress_1 == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_1");
            }
            
            _hotProgress_1roundNumberTxt = _hotProgress_1.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_hotProgress_1roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_1roundNumberTxt");
            }
            
            _hotProgress_1MildWinTxt = _hotProgress_1.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_hotProgress_1MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_1MildWinTxt");
            }
            
            _hotProgress_1hotProgress = _hotProgress_1.BfSearch<ProgressBarNode>("hotProgress");
            if (_hotProgress_1hotProgress == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_1hotProgress");
            }
            
            _mildProgress_2 = _chiliStates.BfSearch<Node>("mildProgress_2");
            if (_mildProgress_2 == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_2");
            }
            
            _mildProgress_2roundNumberTxt = _mildProgress_2.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_mildProgress_2roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_2roundNumberTxt");
            }
            
            _mildProgress_2MildWinTxt = _mildProgress_2.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mildProgress_2MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_2MildWinTxt");
            }
            
            _mildProgress_2mildProgress = _mildProgress_2.BfSearch<ProgressBarNode>("mildProgress");
            if (_mildProgress_2mildProgress == null) {
                throw new ViewVerificationException("Can not find field _mildProgress_2mildProgress");
            }
            
            _mediumProgress_2 = _chiliStates.BfSearch<Node>("mediumProgress_2");
            if (_mediumProgress_2 == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_2");
            }
            
            _mediumProgress_2roundNumberTxt = _mediumProgress_2.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_mediumProgress_2roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_2roundNumberTxt");
            }
            
            _mediumProgress_2MildWinTxt = _mediumProgress_2.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_mediumProgress_2MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_2MildWinTxt");
            }
            
            _mediumProgress_2mediumProgress = _mediumProgress_2.BfSearch<ProgressBarNode>("mediumProgress");
            if (_mediumProgress_2mediumProgress == null) {
                throw new ViewVerificationException("Can not find field _mediumProgress_2mediumProgress");
            }
            
            _hotProgress_2 = _chiliStates.BfSearch<Node>("hotProgress_2");
            if (_hotProgress_2 == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_2");
            }
            
            _hotProgress_2roundNumberTxt = _hotProgress_2.BfSearch<BitmapTextNode>("roundNumberTxt");
            if (_hotProgress_2roundNumberTxt == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_2roundNumberTxt");
            }
            
            _hotProgress_2MildWinTxt = _hotProgress_2.BfSearch<BitmapTextNode>("MildWinTxt");
            if (_hotProgress_2MildWinTxt == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_2MildWinTxt");
            }
            
            _hotProgress_2hotProgress = _hotProgress_2.BfSearch<ProgressBarNode>("hotProgress");
            if (_hotProgress_2hotProgress == null) {
                throw new ViewVerificationException("Can not find field _hotProgress_2hotProgress");
            }
            
            _pepper = _modes.BfSearch<Node>("Pepper");
            if (_pepper == null) {
                throw new ViewVerificationException("Can not find field _pepper");
            }
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _changePageBtn.Clicked += OnChangePageBtnClicked;
        }
        #endregion
        #endregion
        #region Commands
        /// <summary>
        /// With marshal true, the send is handed to ContextMarshaller with Game and the method
        /// returns without sending directly. With marshal false, the event goes straight to the
        /// state machine on the caller's context and nothing is logged.
        /// </summary>
        public void Modes_page_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes page_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("page_1"));
                    return;
                });
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("page_1"));
        }
        /// <summary>
        /// Same marshal rule as Modes_page_1_Sync, but sends page_0 to switch _modes back to its
        /// other page.
        /// </summary>
        public void Modes_page_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes page_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
                    return;
                });
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
        }
        /// <summary>
        /// Sends upBack to the change-page button's own state machine, not to _modes, with the same
        /// marshal rule.
        /// </summary>
        public void ChangePageBtn_upBack_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChangePageBtn upBack");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _changePageBtn.StateMachine.SendEvent(new ParamEvent<string>("upBack"));
                    return;
                });
                return;
            }
            _changePageBtn.StateMachine.SendEvent(new ParamEvent<string>("upBack"));
        }
        /// <summary>
        /// Sends up to the change-page button with the same marshal rule. Callers pick between up
        /// and upBack to set how the button looks.
        /// </summary>
        public void ChangePageBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChangePageBtn up");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _changePageBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    return;
                });
                return;
            }
            _changePageBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        
        #endregion

        #region Event Notification Methods
        /// <summary>
        /// Virtual so a subclass can react before or instead of raising the event. The null check
        /// means a click with no subscribers is only logged.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }
        /// <summary>
        /// Same as OnCloseBtnClicked, but raises ChangePageBtnClicked. It does not send any page
        /// event itself.
        /// </summary>
        protected virtual void OnChangePageBtnClicked() {
            Log.Info("ChangePageBtnClicked");
            if (ChangePageBtnClicked != null) {
                ChangePageBtnClicked();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The null checks cover a view whose InitializeComponent threw before the buttons were
        /// found. Handlers are detached before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) { _closeBtn.Clicked -= OnCloseBtnClicked; }
            if (_changePageBtn != null) { _changePageBtn.Clicked -= OnChangePageBtnClicked; }
            base.Dispose(disposing);
        }
        #endregion
    }
    
}
