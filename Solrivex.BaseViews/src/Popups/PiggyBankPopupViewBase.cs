/*
 * Wraps a piggy bank popup scene: the constructor copies the root's bounds, adds the root as a
 * child, then resolves fourteen named nodes through nested searches (root, then scene, then
 * Content, then BuyBtn) and throws ViewVerificationException at the first missing one. Five button
 * clicks go through virtual On...Clicked hooks to matching public events. scene_info and
 * scene_default queue a named event for the scene node's state machine onto the game context.
 * Read-only properties expose most display nodes, and Dispose detaches the five click handlers.
 */
using System;

using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;


namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// Savings-jar popup; exposes its display nodes as read-only properties and relays five button
    /// clicks as events.
    /// </summary>
    public class PiggyBankPopupViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PiggyBankPopupViewBase");
        #region Constructors

        public PiggyBankPopupViewBase(Node root)
            : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);

            // If any lookup throws, the root is already attached to this partly built node.
            InitializeComponent(root);
        }

        #endregion

        #region Event handling methods

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion

        #region Protected members

        protected Node _root;
        /// <summary>
        /// Most elements are found under this node, so "scene" must be a descendant of root; it
        /// also holds the info/default state machine.
        /// </summary>
        protected Node _scene;
        /// <summary>
        /// winCounterText, BackBtn, PigBtn, FullIndicator, PiggyProgress and PiggyBankTouch are
        /// searched under _scene, not _content, so they may sit anywhere beneath scene.
        /// </summary>
        protected BitmapTextNode _winCounterText;
        protected ButtonNode _backBtn;
        protected ButtonNode _pigBtn;
        protected Node _fullIndicator;
        /// <summary>
        /// LoyaltyPoints, winText, BuyBtn, CloseBtn and InfoBtn are searched only under Content, so
        /// moving them out breaks construction.
        /// </summary>
        protected Node _content;
        protected BitmapTextNode _loyaltyPoints;
        protected BitmapTextNode _winText;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Searched only under BuyBtn, so this label must be nested inside that button in the
        /// scene.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        protected ProgressBarNode _piggyProgress;
        protected Node _piggyBankTouch;

        /// <summary>
        /// Returns the root passed to the constructor, not this wrapper node.
        /// </summary>
        public Node SceneRoot {
            get {
                return _root;
            }
        }

        /// <summary>
        /// This is the node whose state machine scene_info and scene_default drive.
        /// </summary>
        public Node Scene {
            get {
                return _scene;
            }
        }

        public BitmapTextNode WinCounterText {
            get {
                return _winCounterText;
            }
        }

        public Node FullIndicator {
            get {
                return _fullIndicator;
            }
        }

        public BitmapTextNode LoyaltyPoints {
            get {
                return _loyaltyPoints;
            }
        }

        public BitmapTextNode WinText {
            get {
                return _winText;
            }
        }

        /// <summary>
        /// Returned as found; nothing in this class sets the bar's value.
        /// </summary>
        public ProgressBarNode PiggyProgress {
            get {
                return _piggyProgress;
            }
        }

        public Node PiggyBankTouch {
            get {
                return _piggyBankTouch;
            }
        }

        /// <summary>
        /// Each of these five events is raised by its matching virtual On...Clicked method; with no
        /// subscriber a click only logs.
        /// </summary>
        public event Action BackBtnClicked;

        public event Action PigBtnClicked;

        public event Action BuyBtnClicked;

        public event Action CloseBtnClicked;

        public event Action InfoBtnClicked;


        /// <summary>
        /// Marshalled onto the game context; the "info" transition is applied later, not by the
        /// time this returns.
        /// </summary>
        public void scene_info() {
            // The log line is written when the call is made, before the queued event is actually
            // sent.
            Log.Info("Sending event scene info");
            ContextMarshaller.MarshalAsync(Game, SendSceneInfo);
        }

        /// <summary>
        /// Same as scene_info but sends "default", the state to return to from info.
        /// </summary>
        public void scene_default() {
            Log.Info("Sending event scene default");
            ContextMarshaller.MarshalAsync(Game, SendSceneDefault);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Lookup order matters: _scene, _content and _buyBtn must be found before the elements
        /// nested under them.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _scene = _root.BfSearch<Node>("scene");
            if (_scene == null) {
                throw new ViewVerificationException("Can not find field _scene");
            }

            _winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
            if (_winCounterText == null) {
                throw new ViewVerificationException("Can not find field _winCounterText");
            }

            _backBtn = _scene.BfSearch<ButtonNode>("BackBtn");
            if (_backBtn == null) {
                throw new ViewVerificationException("Can not find field _backBtn");
            }

            _pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null) {
                throw new ViewVerificationException("Can not find field _pigBtn");
            }

            _fullIndicator = _scene.BfSearch<Node>("FullIndicator");
            if (_fullIndicator == null) {
                throw new ViewVerificationException("Can not find field _fullIndicator");
            }

            _content = _scene.BfSearch<Node>("Content");
            if (_content == null) {
                throw new ViewVerificationException("Can not find field _content");
            }

            _loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if (_loyaltyPoints == null) {
                throw new ViewVerificationException("Can not find field _loyaltyPoints");
            }

            _winText = _content.BfSearch<BitmapTextNode>("winText");
            if (_winText == null) {
                throw new ViewVerificationException("Can not find field _winText");
            }

            _buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null) {
                throw new ViewVerificationException("Can not find field _buyBtn");
            }

            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) {
                throw new ViewVerificationException("Can not find field _priceText");
            }

            _closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }

            _piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
            if (_piggyProgress == null) {
                throw new ViewVerificationException("Can not find field _piggyProgress");
            }

            _piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
            if (_piggyBankTouch == null) {
                throw new ViewVerificationException("Can not find field _piggyBankTouch");
            }

            _backBtn.Clicked += OnBackBtnClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        /// <summary>
        /// The string must match a state event defined in the scene's state machine, or the call
        /// has no visible effect.
        /// </summary>
        void SendSceneInfo() {
            // A new ParamEvent is built on each call; nothing is cached between sends.
            _scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
        }

        void SendSceneDefault() {
            // Goes to the same _scene state machine as SendSceneInfo, so both names must be events
            // of that one machine.
            _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Called from the back button's Clicked handler attached in InitializeComponent; an
        /// override that skips the base call stops BackBtnClicked.
        /// </summary>
        protected virtual void OnBackBtnClicked() {
             Log.Info("BackBtnClicked");

             if (BackBtnClicked != null) {
                 BackBtnClicked();
             }
        }

        protected virtual void OnPigBtnClicked() {
             Log.Info("PigBtnClicked");

             if (PigBtnClicked != null) {
                 PigBtnClicked();
             }
        }

        /// <summary>
        /// Only BuyBtn's click is relayed here; PriceText inside it has no handler of its own.
        /// </summary>
        protected virtual void OnBuyBtnClicked() {
             Log.Info("BuyBtnClicked");

             if (BuyBtnClicked != null) {
                 BuyBtnClicked();
             }
        }

        protected virtual void OnCloseBtnClicked() {
             Log.Info("CloseBtnClicked");

             if (CloseBtnClicked != null) {
                 CloseBtnClicked();
             }
        }

        protected virtual void OnInfoBtnClicked() {
             Log.Info("InfoBtnClicked");

             if (InfoBtnClicked != null) {
                 InfoBtnClicked();
             }
        }

        /// <summary>
        /// Null checks allow disposing a view whose constructor threw before all buttons were
        /// found.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

			if (_backBtn != null) {
             	_backBtn.Clicked -= OnBackBtnClicked;
            }

			if (_pigBtn != null) {
             	_pigBtn.Clicked -= OnPigBtnClicked;
            }

			if (_buyBtn != null) {
             	_buyBtn.Clicked -= OnBuyBtnClicked;
            }

			if (_closeBtn != null) {
             	_closeBtn.Clicked -= OnCloseBtnClicked;
            }

			if (_infoBtn != null) {
             	_infoBtn.Clicked -= OnInfoBtnClicked;
            }

            // Runs after all five handlers are removed, so the buttons no longer reference this
            // view's hooks.
            base.Dispose(disposing);
        }

        #endregion
    }
}
