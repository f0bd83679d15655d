/*
 * Binds a prebuilt scene tree for a popup with four numbered purchase slots to typed fields, and
 * passes button clicks on. The constructor copies the tree's bounds and adds the tree as a child.
 * It then resolves the "Modes" node and, beneath it, every named text and button node, throwing
 * ViewVerificationException on the first one it cannot find. Clicks on the four buy buttons and
 * the close button go to virtual handlers that log and then call the matching delegate or event.
 * Dispose detaches those handlers before the base disposal runs.
 */
using Solrivex.Common.View;

using MetroLog;
using MetroLog.Targets;

using Pulse;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Particles;
using Pulse.Scene;

using System;

namespace Solrivex.BaseViews.Popups
{
    public class MultiplePersonalOfferViewBase : Node
    {
        /// <summary>
        /// Holds the tree passed to the constructor; every field below except _modes is looked up
        /// under _modes, not directly under this root.
        /// </summary>
        protected Node                _root;
        protected Node                _modes;
        protected BitmapTextNode      _loyaltyPointsText_4;
        protected ButtonNode          _buyCoinsBtn_4;
        protected BitmapTextNode      _loyaltyPointsText_3;
        protected ButtonNode          _buyCoinsBtn_3;
        protected BitmapTextNode      _loyaltyPointsText_2;
        protected ButtonNode          _buyCoinsBtn_2;
        protected BitmapTextNode      _loyaltyPointsText_1;
        protected BitmapTextNode      _coinsText_4;
        protected BitmapTextNode      _timerText;
        protected ButtonNode          _buyCoinsBtn_1;
        protected BitmapTextNode      _coinsText_3;
        protected BitmapTextNode      _priceText_4;
        protected ButtonNode          _closeBtn;
        protected BitmapTextNode      _coinsText_2;
        protected BitmapTextNode      _priceText_3;
        protected BitmapTextNode      _coinsText_1;
        protected BitmapTextNode      _priceText_2;
        protected BitmapTextNode      _priceText_1;
        protected BitmapTextNode      _oldPriceText_4;
        protected BitmapTextNode      _oldPriceText_3;
        protected BitmapTextNode      _oldPriceText_2;
        protected BitmapTextNode      _oldPriceText_1;

        public Node SceneRoot
        {
            get { return _root; }
        }


        public Node Modes
        {
            get { return _modes; }
        }

        /// <summary>
        /// These slot delegates are private, so derived classes cannot assign them; a subclass can
        /// instead react to a buy click by overriding the matching virtual handler.
        /// </summary>
        private Action BuyCoinsBtn_4Clicked;
        private Action BuyCoinsBtn_3Clicked;
        private Action BuyCoinsBtn_2Clicked;
        private Action BuyCoinsBtn_1Clicked;
        /// <summary>
        /// The close button is the only click exposed as a public event here.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager before the body runs, so a
        /// null root fails there. The root is already a child when InitializeComponent runs, so a
        /// failed lookup leaves this partially built node attached to it.
        /// </summary>
        public MultiplePersonalOfferViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The "Modes" node is found first, and each later search starts from it, so a node of the
        /// right name that lies outside Modes is not found. The first missing node throws and
        /// leaves every later field null. Click handlers are attached only after all 22 lookups
        /// succeed.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Node>( "Modes" );

            if(_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
        

            _loyaltyPointsText_4 = _modes.BfSearch<BitmapTextNode>( "LoyaltyPointsText_4" );

            if(_loyaltyPointsText_4 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_4");
            }
        

            _buyCoinsBtn_4 = _modes.BfSearch<ButtonNode>( "BuyCoinsBtn_4" );

            if(_buyCoinsBtn_4 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_4");
            }
        

            _loyaltyPointsText_3 = _modes.BfSearch<BitmapTextNode>( "LoyaltyPointsText_3" );

            if(_loyaltyPointsText_3 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_3");
            }
        

            _buyCoinsBtn_3 = _modes.BfSearch<ButtonNode>( "BuyCoinsBtn_3" );

            if(_buyCoinsBtn_3 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_3");
            }
        

            _loyaltyPointsText_2 = _modes.BfSearch<BitmapTextNode>( "LoyaltyPointsText_2" );

            if(_loyaltyPointsText_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_2");
            }
        

            _buyCoinsBtn_2 = _modes.BfSearch<ButtonNode>( "BuyCoinsBtn_2" );

            if(_buyCoinsBtn_2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_2");
            }
        

            _loyaltyPointsText_1 = _modes.BfSearch<BitmapTextNode>( "LoyaltyPointsText_1" );

            if(_loyaltyPointsText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText_1");
            }
        

            _coinsText_4 = _modes.BfSearch<BitmapTextNode>( "CoinsText_4" );

            if(_coinsText_4 == null)
            {
                throw new ViewVerificationException("Can not find field _coinsText_4");
            }
        

            _timerText = _modes.BfSearch<BitmapTextNode>( "TimerText" );

            if(_timerText == null)
            {
                throw new ViewVerificationException("Can not find field _timerText");
            }
        

            _buyCoinsBtn_1 = _modes.BfSearch<ButtonNode>( "BuyCoinsBtn_1" );

            if(_buyCoinsBtn_1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn_1");
            }
        

            _coinsText_3 = _modes.BfSearch<BitmapTextNode>( "CoinsText_3" );

            if(_coinsText_3 == null)
            {
                throw new ViewVerificationException("Can not find field _coinsText_3");
            }
        

            _priceText_4 = _modes.BfSearch<BitmapTextNode>( "PriceText_4" );

            if(_priceText_4 == null)
            {
                throw new ViewVerificationException("Can not find field _priceText_4");
            }
        

            _closeBtn = _modes.BfSearch<ButtonNode>( "CloseBtn" );

            if(_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
        

            _coinsText_2 = _modes.BfSearch<BitmapTextNode>( "CoinsText_2" );

            if(_coinsText_2 == null)
            {
                throw new ViewVerificationException("Can not find field _coinsText_2");
            }
        

            _priceText_3 = _modes.BfSearch<BitmapTextNode>( "PriceText_3" );

            if(_priceText_3 == null)
            {
                throw new ViewVerificationException("Can not find field _priceText_3");
            }
        

            _coinsText_1 = _modes.BfSearch<BitmapTextNode>( "CoinsText_1" );

            if(_coinsText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _coinsText_1");
            }
        

            _priceText_2 = _modes.BfSearch<BitmapTextNode>( "PriceText_2" );

            if(_priceText_2 == null)
            {
                throw new ViewVerificationException("Can not find field _priceText_2");
            }
        

            _priceText_1 = _modes.BfSearch<BitmapTextNode>( "PriceText_1" );

            if(_priceText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _priceText_1");
            }
        

            _oldPriceText_4 = _modes.BfSearch<BitmapTextNode>( "OldPriceText_4" );

            if(_oldPriceText_4 == null)
            {
                throw new ViewVerificationException("Can not find field _oldPriceText_4");
            }
        

            _oldPriceText_3 = _modes.BfSearch<BitmapTextNode>( "OldPriceText_3" );

            if(_oldPriceText_3 == null)
            {
                throw new ViewVerificationException("Can not find field _oldPriceText_3");
            }
        

            _oldPriceText_2 = _modes.BfSearch<BitmapTextNode>( "OldPriceText_2" );

            if(_oldPriceText_2 == null)
            {
                throw new ViewVerificationException("Can not find field _oldPriceText_2");
            }
        

            _oldPriceText_1 = _modes.BfSearch<BitmapTextNode>( "OldPriceText_1" );

            if(_oldPriceText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _oldPriceText_1");
            }
        
            
            _buyCoinsBtn_4.Clicked += OnBuyCoinsBtn_4Clicked;
            _buyCoinsBtn_3.Clicked += OnBuyCoinsBtn_3Clicked;
            _buyCoinsBtn_2.Clicked += OnBuyCoinsBtn_2Clicked;
            _buyCoinsBtn_1.Clicked += OnBuyCoinsBtn_1Clicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Logs the click, then calls the slot-4 delegate only if one is set; otherwise the click
        /// is just logged. An override that skips base loses both steps. Slots 3 to 1 below follow
        /// the same pattern.
        /// </summary>
        protected virtual void OnBuyCoinsBtn_4Clicked()
        {
            Log.Info("BuyCoinsBtn_4Clicked");

            if (BuyCoinsBtn_4Clicked != null)
            {
                BuyCoinsBtn_4Clicked();
            }
        }

        protected virtual void OnBuyCoinsBtn_3Clicked()
        {
            Log.Info("BuyCoinsBtn_3Clicked");

            if (BuyCoinsBtn_3Clicked != null)
            {
                BuyCoinsBtn_3Clicked();
            }
        }

        protected virtual void OnBuyCoinsBtn_2Clicked()
        {
            Log.Info("BuyCoinsBtn_2Clicked");

            if (BuyCoinsBtn_2Clicked != null)
            {
                BuyCoinsBtn_2Clicked();
            }
        }

        protected virtual void OnBuyCoinsBtn_1Clicked()
        {
            Log.Info("BuyCoinsBtn_1Clicked");

            if (BuyCoinsBtn_1Clicked != null)
            {
                BuyCoinsBtn_1Clicked();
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
        /// The null checks let disposal run on an instance whose lookups stopped early, since some
        /// button fields are then unset.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_buyCoinsBtn_4 != null)
            {
                _buyCoinsBtn_4.Clicked -= OnBuyCoinsBtn_4Clicked;
            }
            if(_buyCoinsBtn_3 != null)
            {
                _buyCoinsBtn_3.Clicked -= OnBuyCoinsBtn_3Clicked;
            }
            if(_buyCoinsBtn_2 != null)
            {
                _buyCoinsBtn_2.Clicked -= OnBuyCoinsBtn_2Clicked;
            }
            if(_buyCoinsBtn_1 != null)
            {
                _buyCoinsBtn_1.Clicked -= OnBuyCoinsBtn_1Clicked;
            }
            if(_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// One static logger, named after the class, is shared by every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MultiplePersonalOfferViewBase");
    }
}
