using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaPopupsDrawPOViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaPopupsDrawPOViewBase");

        // Get typesafe root node
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        // Get useful nodes typesafe
        protected Node _modes;
        public Node Modes { get { return _modes; } }


        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } }


        protected BitmapTextNode _loyaltyTxt;
        public BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }


        protected BitmapTextNode _drawsTxt;
        public BitmapTextNode DrawsTxt { get { return _drawsTxt; } }


        protected ButtonNode _buyBtn;
        public ButtonNode BuyBtn { get { return _buyBtn; } }


        protected Node _poBuyBtn_anim;
        public Node PoBuyBtn_anim { get { return _poBuyBtn_anim; } }


        protected BitmapTextNode _priceTxt;
        public BitmapTextNode PriceTxt { get { return _priceTxt; } }



        public event Action closeBtnClicked;
        public event Action buyBtnClicked;

        public ValdariaPopupsDrawPOViewBase(Node root) : base(root.Game, root.ContentManager)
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


        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _loyaltyTxt = _modes.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");

            _drawsTxt = _modes.BfSearch<BitmapTextNode>("drawsTxt");
            if (_drawsTxt == null) throw new ViewVerificationException("Can not find field _drawsTxt");

            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

            _poBuyBtn_anim = _buyBtn.BfSearch<Node>("poBuyBtn_anim");
            if (_poBuyBtn_anim == null) throw new ViewVerificationException("Can not find field _poBuyBtn_anim");

            _priceTxt = _poBuyBtn_anim.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");

            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }


        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) closeBtnClicked();
        }

        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null) buyBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;

            base.Dispose(disposing);
        }
    }
}
