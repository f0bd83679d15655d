/*
 * Wraps a loaded scene subtree as a popup node with piggy-bank, watch-video, buy-coins and close
 * buttons, and turns each button's Clicked into a parameterless public event. The constructor
 * takes the root's bounds and adds the root as a child. It then runs InitializeComponent, which
 * looks up every named node and throws ViewVerificationException at the first one missing. Click
 * handlers are attached only after all lookups pass. Each OnXClicked method logs and then raises
 * its event, and Dispose detaches the four handlers before base disposal.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class GetMoreCoinsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GetMoreCoinsViewBase");

        /// <summary>
        /// _root field of type Pulse.Scene.Node
        /// </summary>
        protected Node _root;

        /// <summary>
        /// _modes field of type Pulse.Scene.Node
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// _piggyBankBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _piggyBankBtn;
        
        /// <summary>
        /// _priceText field of type Pulse.Scene.BitmapTextNode
        /// </summary>
        protected BitmapTextNode _priceText;
        
        /// <summary>
        /// _watchVideoBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _watchVideoBtn;
        
        /// <summary>
        /// _savingsText field of type Pulse.Scene.BitmapTextNode
        /// </summary>
        protected BitmapTextNode _savingsText;
        
        /// <summary>
        /// _btnBuyCoins field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _btnBuyCoins;
        
        /// <summary>
        /// _closeBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// Each event is raised with no arguments after its button's Clicked fires; with no
        /// subscribers the click is only logged.
        /// </summary>
        public event Action PiggyBankBtnClicked;
        public event Action WatchVideoBtnClicked;
        public event Action BtnBuyCoinsClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read for the base call.
        /// Lookups run after AddChild, so a failed lookup throws while root is already attached as
        /// a child.
        /// </summary>
        public GetMoreCoinsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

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
        /// The lookups are nested. PiggyBankBtn, WatchVideoBtn, SavingsText and BtnBuyCoins are
        /// searched for under Modes, PriceText under PiggyBankBtn, and CloseBtn from the root. Each
        /// name must therefore exist beneath that parent.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _piggyBankBtn = _modes.BfSearch<ButtonNode>("PiggyBankBtn");
            if (_piggyBankBtn == null)
            {
                throw new ViewVerificationException("Can not find field _piggyBankBtn");
            }
            _priceText = _piggyBankBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)
            {
                throw new ViewVerificationException("Can not find field _priceText");
            }
            _watchVideoBtn = _modes.BfSearch<ButtonNode>("WatchVideoBtn");
            if (_watchVideoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _watchVideoBtn");
            }
            _savingsText = _modes.BfSearch<BitmapTextNode>("SavingsText");
            if (_savingsText == null)
            {
                throw new ViewVerificationException("Can not find field _savingsText");
            }
            _btnBuyCoins = _modes.BfSearch<ButtonNode>("BtnBuyCoins");
            if (_btnBuyCoins == null)
            {
                throw new ViewVerificationException("Can not find field _btnBuyCoins");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _piggyBankBtn.Clicked += OnPiggyBankBtnClicked;
            _watchVideoBtn.Clicked += OnWatchVideoBtnClicked;
            _btnBuyCoins.Clicked += OnBtnBuyCoinsClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// An override that does not call this base method also skips the log entry and the
        /// PiggyBankBtnClicked event.
        /// </summary>
        protected virtual void OnPiggyBankBtnClicked()
        {
            Log.Info("PiggyBankBtnClicked");
            
            if (PiggyBankBtnClicked != null)
            {
                PiggyBankBtnClicked();
            }
        }

        protected virtual void OnWatchVideoBtnClicked()
        {
            Log.Info("WatchVideoBtnClicked");
            
            if (WatchVideoBtnClicked != null)
            {
                WatchVideoBtnClicked();
            }
        }

        protected virtual void OnBtnBuyCoinsClicked()
        {
            Log.Info("BtnBuyCoinsClicked");
            
            if (BtnBuyCoinsClicked != null)
            {
                BtnBuyCoinsClicked();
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
        /// The null checks skip any button field that was never assigned. Handlers are removed
        /// before base.Dispose, so the buttons keep no delegate pointing back to this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_piggyBankBtn != null)
            {
                _piggyBankBtn.Clicked -= OnPiggyBankBtnClicked;
            }
            if (_watchVideoBtn != null)
            {
                _watchVideoBtn.Clicked -= OnWatchVideoBtnClicked;
            }
            if (_btnBuyCoins != null)
            {
                _btnBuyCoins.Clicked -= OnBtnBuyCoinsClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            
            base.Dispose(disposing);
        }
    }
}
