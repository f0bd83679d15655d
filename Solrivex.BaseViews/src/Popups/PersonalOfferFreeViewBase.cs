/*
 * Wraps a loaded node tree as a popup view with two buttons, buy-coins and close, and re-raises
 * their clicks as public events. The constructor takes the root's bounds, attaches the root as a
 * child and looks up both buttons by name, failing if either is absent. Each click is logged and
 * forwarded to subscribers, and Dispose detaches the handlers before the base cleanup.
 */
using Pulse.Scene;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PersonalOfferFreeViewBase : Node
    {
        protected ButtonNode _buyCoinsBtn;
        protected ButtonNode _closeBtn;
        public event System.Action BuyCoinsBtnClicked;
        public event System.Action CloseBtnClicked;

        protected Node _root;

        public PersonalOfferFreeViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Handlers are attached only after both lookups succeed, so a missing button throws
        /// ViewVerificationException without leaving either Clicked event subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _buyCoinsBtn = _root.BfSearch<ButtonNode>("BuyCoinsBtn");
            if (_buyCoinsBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _buyCoinsBtn.Clicked += OnBuyCoinsBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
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

        protected virtual void OnBuyCoinsBtnClicked()
        {
            Log.Info("BuyCoinsBtnClicked");

            // With no subscribers the event is null and the click is only logged.
            if(BuyCoinsBtnClicked != null) 
                BuyCoinsBtnClicked();
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if(CloseBtnClicked != null) 
                CloseBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_buyCoinsBtn != null)
                _buyCoinsBtn.Clicked -= OnBuyCoinsBtnClicked;

            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;


            base.Dispose(disposing);
        }

        static PersonalOfferFreeViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferFreeViewBase");
        }

        private static readonly ILogger Log;
    }
}
