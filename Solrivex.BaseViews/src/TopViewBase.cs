/*
 * Wraps a laid-out root node, binds named descendants of it to typed fields, turns button clicks
 * into events and forwards two named events to a child state machine. The constructor adds the
 * root as a child. InitializeComponent then finds each part with BfSearch, some under intermediate
 * parts such as Info, PanelMode or ChallengesBtn, and throws ViewVerificationException at the
 * first missing name. Only after every lookup succeeds are the Clicked handlers attached. Each
 * On...Clicked method logs and raises its event or delegate, and Dispose detaches the same
 * handlers before base disposal.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using MetroLog;

namespace Solrivex.BaseViews
{
    public class TopViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor; every lookup in InitializeComponent starts from it
        /// or from a part already found under it.
        /// </summary>
        protected Node _root;

        // btn
        protected ButtonNode _continuesPurchaseBtn; 
        // node
        protected Node _info; 
        // bitmapText
        protected BitmapTextNode _xpToLevelText; 
        // bitmapText
        protected BitmapTextNode _free_coins_bonusText; 
        // bitmapText
        protected BitmapTextNode _daily_bonusText; 
        // bitmapText
        protected BitmapTextNode _levelup_bonusText; 
        // bitmapText
        protected BitmapTextNode _levelupBonus; 
        // bitmapText
        protected BitmapTextNode _dailyBonus; 
        // bitmapText
        protected BitmapTextNode _freeCoins; 

        // node
        protected Node _coinsExpanded; 
        // bitmapText
        protected BitmapTextNode _coinsAll; 

        /// <summary>
        /// Raised by OnContinuesPurchaseBtnClicked when the ContinuesPurchaseBtn node reports a
        /// click; the other public events here follow the same pattern with their own buttons.
        /// </summary>
        public event Action ContinuesPurchaseBtnClicked;

        // btn
        protected ButtonNode _offerBtn; 
        // bitmapText
        protected BitmapTextNode _timerText; 

        public event Action OfferBtnClicked;

        // btn
        protected ButtonNode _buyBtn; 
        // node
        protected Node _treasureBoxPlaceTop0; 

        public event Action BuyBtnClicked;

        // btn
        protected ButtonNode _backBtn; 

        public event Action BackBtnClicked;

        // btn
        protected ButtonNode _menuBtn; 

        public event Action MenuBtnClicked;

        // node
        protected Node _panelMode; 
        // node
        protected Node _coinsAnim; 
        // btn
        protected ButtonNode _balansBtn; 
        // btn
        protected ButtonNode _challengesBtn; 
        // node
        protected Node _modes; 
        // pb
        protected ProgressBarNode _challengeProgress; 
        // bitmapText
        protected BitmapTextNode _skill; 
        // bitmapText
        protected BitmapTextNode _coins; 
        // btn
        protected ButtonNode _balansBg; 
        // node
        protected Node _cointop; 
        // sprite
        protected SpriteNode _kastil; 

        // btn
        protected ButtonNode _progressBarBtn; 
        // pb
        protected ProgressBarNode _progressBar; 

        public event Action  ChallengesBtnClicked;
        /// <summary>
        /// Private delegate fields rather than events: OnbalansBtnClicked, OnBalansBgClicked and
        /// OnProgressBarBtnClicked invoke them only when they hold a value assigned inside this
        /// class.
        /// </summary>
        private Action balansBtnClicked;
        private Action BalansBgClicked;
        private Action ProgressBarBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopViewBase", null);

        /// <summary>
        /// root supplies Game and ContentManager to the base Node, so it must be non-null; a null
        /// root fails on that access before the body runs.
        /// </summary>
        public TopViewBase(Node root)
			: base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after root is attached; if any expected part is missing it throws and the
            // constructor fails, so a layout must contain every name looked up, e.g. an Info node
            // holding XpToLevelText.
            InitializeComponent(root);
        }

        /// <summary>
        /// Dispatches when an node was initialized
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Dispatches when an node was deinitialized
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

		/// <summary>
		/// Initialize properties, add handlers, etc.
		/// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _continuesPurchaseBtn = _root.BfSearch<ButtonNode>("ContinuesPurchaseBtn");
            if (_continuesPurchaseBtn == null) { throw new ViewVerificationException("Can not find field _continuesPurchaseBtn"); }
            _info = _root.BfSearch<Node>("Info");
            if (_info == null) { throw new ViewVerificationException("Can not find field _info"); }
            _xpToLevelText = _info.BfSearch<BitmapTextNode>("XpToLevelText");
            if (_xpToLevelText == null) { throw new ViewVerificationException("Can not find field _xpToLevelText"); }
            _free_coins_bonusText = _info.BfSearch<BitmapTextNode>("Free_coins_bonusText");
            if (_free_coins_bonusText == null) { throw new ViewVerificationException("Can not find field _free_coins_bonusText"); }
            _daily_bonusText = _info.BfSearch<BitmapTextNode>("Daily_bonusText");
            if (_daily_bonusText == null) { throw new ViewVerificationException("Can not find field _daily_bonusText"); }
            _levelup_bonusText = _info.BfSearch<BitmapTextNode>("Levelup_bonusText");
            if (_levelup_bonusText == null) { throw new ViewVerificationException("Can not find field _levelup_bonusText"); }
            _levelupBonus = _info.BfSearch<BitmapTextNode>("LevelupBonus");
            if (_levelupBonus == null) { throw new ViewVerificationException("Can not find field _levelupBonus"); }
            _dailyBonus = _info.BfSearch<BitmapTextNode>("DailyBonus");
            if (_dailyBonus == null) { throw new ViewVerificationException("Can not find field _dailyBonus"); }
            _freeCoins = _info.BfSearch<BitmapTextNode>("FreeCoins");
            if (_freeCoins == null) { throw new ViewVerificationException("Can not find field _freeCoins"); }
            _coinsExpanded = _root.BfSearch<Node>("CoinsExpanded");
            if (_coinsExpanded == null) { throw new ViewVerificationException("Can not find field _coinsExpanded"); }
            _coinsAll = _coinsExpanded.BfSearch<BitmapTextNode>("CoinsAll");
            if (_coinsAll == null) { throw new ViewVerificationException("Can not find field _coinsAll"); }
            _offerBtn = _root.BfSearch<ButtonNode>("OfferBtn");
            if (_offerBtn == null) { throw new ViewVerificationException("Can not find field _offerBtn"); }
            _timerText = _offerBtn.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null) { throw new ViewVerificationException("Can not find field _timerText"); }
            _buyBtn = _root.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null) { throw new ViewVerificationException("Can not find field _buyBtn"); }
            _treasureBoxPlaceTop0 = _root.BfSearch<Node>("TreasureBoxPlaceTop0");
            if (_treasureBoxPlaceTop0 == null) { throw new ViewVerificationException("Can not find field _treasureBoxPlaceTop0"); }
            _backBtn = _root.BfSearch<ButtonNode>("BackBtn");
            if (_backBtn == null) { throw new ViewVerificationException("Can not find field _backBtn"); }
            _menuBtn = _root.BfSearch<ButtonNode>("MenuBtn");
            if (_menuBtn == null) { throw new ViewVerificationException("Can not find field _menuBtn"); }
            _panelMode = _root.BfSearch<Node>("PanelMode");
            if (_panelMode == null) { throw new ViewVerificationException("Can not find field _panelMode"); }
            _coinsAnim = _panelMode.BfSearch<Node>("coinsAnim");
            if (_coinsAnim == null) { throw new ViewVerificationException("Can not find field _coinsAnim"); }
            _balansBtn = _panelMode.BfSearch<ButtonNode>("balansBtn");
            if (_balansBtn == null) { throw new ViewVerificationException("Can not find field _balansBtn"); }
            _challengesBtn = _panelMode.BfSearch<ButtonNode>("ChallengesBtn");
            if (_challengesBtn == null) { throw new ViewVerificationException("Can not find field _challengesBtn"); }
            _modes = _challengesBtn.BfSearch<Node>("Modes");
            if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
            _challengeProgress = _modes.BfSearch<ProgressBarNode>("ChallengeProgress");
            if (_challengeProgress == null) { throw new ViewVerificationException("Can not find field _challengeProgress"); }
            _skill = _panelMode.BfSearch<BitmapTextNode>("Skill");
            if (_skill == null) { throw new ViewVerificationException("Can not find field _skill"); }
            _coins = _panelMode.BfSearch<BitmapTextNode>("Coins");
            if (_coins == null) { throw new ViewVerificationException("Can not find field _coins"); }
            _balansBg = _panelMode.BfSearch<ButtonNode>("BalansBg");
            if (_balansBg == null) { throw new ViewVerificationException("Can not find field _balansBg"); }
            _cointop = _panelMode.BfSearch<Node>("cointop");
            if (_cointop == null) { throw new ViewVerificationException("Can not find field _cointop"); }
            _kastil = _cointop.BfSearch<SpriteNode>("kastil");
            if (_kastil == null) { throw new ViewVerificationException("Can not find field _kastil"); }
            _progressBarBtn = _panelMode.BfSearch<ButtonNode>("ProgressBarBtn");
            if (_progressBarBtn == null) { throw new ViewVerificationException("Can not find field _progressBarBtn"); }
            _progressBar = _panelMode.BfSearch<ProgressBarNode>("ProgressBar");
            if (_progressBar == null) { throw new ViewVerificationException("Can not find field _progressBar"); }

            _continuesPurchaseBtn.Clicked += OnContinuesPurchaseBtnClicked;
            _offerBtn.Clicked += OnOfferBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _backBtn.Clicked += OnBackBtnClicked;
            _menuBtn.Clicked += OnMenuBtnClicked;
            _balansBtn.Clicked += OnbalansBtnClicked;
            _challengesBtn.Clicked += OnChallengesBtnClicked;
            _balansBg.Clicked += OnBalansBgClicked;
            _progressBarBtn.Clicked += OnProgressBarBtnClicked;
        }

        /// <summary>
        /// Asks the Info part's state machine to handle the "show_info" event; Info_hide_info does
        /// the same with "hide_info".
        /// </summary>
        public void Info_show_info()
        {
            Log.Info("Sending event Info show_info");

            // The send is wrapped in a delegate passed to ContextMarshaller.MarshalAsync with Game
            // instead of being called directly; the log entry above is written first.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _info.StateMachine.SendEvent(new ParamEvent<string>("show_info"));
            });
        }

        public void Info_hide_info()
        {
            Log.Info("Sending event Info hide_info");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info"));
            });
        }

        #region Bindings

        /// <summary>
		/// Dispatches when the ContinuesPurchaseBtn was clicked.
		/// </summary>
        protected virtual void OnContinuesPurchaseBtnClicked()
        {
            Log.Info("ContinuesPurchaseBtnClicked");

            // With no subscribers the event is null, and invoking it without this check would
            // throw NullReferenceException.
            if (ContinuesPurchaseBtnClicked != null) { ContinuesPurchaseBtnClicked(); }
        }

        /// <summary>
		/// Dispatches when the OfferBtn was clicked.
		/// </summary>
        protected virtual void OnOfferBtnClicked()
        {
            Log.Info("OfferBtnClicked");

            if (OfferBtnClicked != null) { OfferBtnClicked(); }
        }

        /// <summary>
		/// Dispatches when the BuyBtn was clicked.
		/// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");

            if (BuyBtnClicked != null) { BuyBtnClicked(); }
        }

        /// <summary>
		/// Dispatches when the BackBtn was clicked.
		/// </summary>
        protected virtual void OnBackBtnClicked()
        {
            Log.Info("BackBtnClicked");

            if (BackBtnClicked != null) { BackBtnClicked(); }
        }

        /// <summary>
		/// Dispatches when the MenuBtn was clicked.
		/// </summary>
        protected virtual void OnMenuBtnClicked()
        {
            Log.Info("MenuBtnClicked");

            if (MenuBtnClicked != null) { MenuBtnClicked(); }
        }

        /// <summary>
        /// Named with a lowercase b to match the balansBtn node; it invokes the private
        /// balansBtnClicked delegate, not a public event.
        /// </summary>
        protected virtual void OnbalansBtnClicked()
        {
            Log.Info("balansBtnClicked");

            if (balansBtnClicked != null) { balansBtnClicked(); }
        }

        protected virtual void OnChallengesBtnClicked()
        {
            Log.Info("ChallengesBtnClicked");

            if (ChallengesBtnClicked != null) { ChallengesBtnClicked(); }
        }

        protected virtual void OnBalansBgClicked()
        {
            Log.Info("BalansBgClicked");

            if (BalansBgClicked != null) { BalansBgClicked(); }
        }

        protected virtual void OnProgressBarBtnClicked()
        {
            Log.Info("ProgressBarBtnClicked");

            if (ProgressBarBtnClicked != null) { ProgressBarBtnClicked(); }
        }
        #endregion

        /// <summary>
        /// Relase managed resources
        /// </summary>
        /// <param name="disposing">true - release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each field is tested because InitializeComponent may have thrown before assigning
            // it; removing a handler that was never added leaves the event unchanged.
            if (_continuesPurchaseBtn != null) { _continuesPurchaseBtn.Clicked -= OnContinuesPurchaseBtnClicked; }
            if (_offerBtn != null) { _offerBtn.Clicked -= OnOfferBtnClicked; }
            if (_buyBtn != null) { _buyBtn.Clicked -= OnBuyBtnClicked; }
            if (_backBtn != null) { _backBtn.Clicked -= OnBackBtnClicked; }
            if (_menuBtn != null) { _menuBtn.Clicked -= OnMenuBtnClicked; }
            if (_balansBtn != null) { _balansBtn.Clicked -= OnbalansBtnClicked; }
            if (_challengesBtn != null) { _challengesBtn.Clicked -= OnChallengesBtnClicked; }
            if (_balansBg != null) { _balansBg.Clicked -= OnBalansBgClicked; }
            if (_progressBarBtn != null) { _progressBarBtn.Clicked -= OnProgressBarBtnClicked; }

            // Runs after all nine handlers are detached from the buttons found at construction.
            base.Dispose(disposing);
        }
    }
}
