/*
 * Wraps a prebuilt scene subtree as a popup node that offers to make the player a subscriber. The
 * constructor attaches the given root as a child, matches its size, then resolves named nodes
 * inside it into fields, throwing ViewVerificationException if any is missing. Each button click
 * passes through a protected virtual handler that logs it and then raises the matching public
 * event. Owners subscribe to those events, and subclasses can override the handlers. Dispose
 * detaches the handlers before base disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    
    
    public class BecomeSubscriberViewBase : Node
    {
        
        protected Node _root;
        
        protected ButtonNode _closeBtn;
        
        protected BitmapTextNode _subscribeLoyaltyPointsText;
        
        protected ButtonNode _benefitsBtn;
        
        protected ButtonNode _subscribeBtn;
        
        protected BitmapTextNode _free;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BecomeSubscriberViewBase");
        
        public event Action CloseBtnClicked;
        
        public event Action BenefitsBtnClicked;
        
        public event Action SubscribeBtnClicked;
        
        public BecomeSubscriberViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounding rect so this wrapper covers the same area as the content
            // it hosts.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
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
        /// Each lookup is checked at once, so the first missing name throws. Handlers are attached
        /// only after every lookup succeeds, so a failed lookup leaves no button subscribed. _free
        /// is searched under _subscribeBtn rather than _root, so that text must sit inside the
        /// subscribe button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._closeBtn = this._root.BfSearch<ButtonNode>("CloseBtn");
            if ((this._closeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            this._subscribeLoyaltyPointsText = this._root.BfSearch<BitmapTextNode>("SubscribeLoyaltyPointsText");
            if ((this._subscribeLoyaltyPointsText == null))
            {
                throw new ViewVerificationException("Can not find field _subscribeLoyaltyPointsText");
            }
            this._benefitsBtn = this._root.BfSearch<ButtonNode>("BenefitsBtn");
            if ((this._benefitsBtn == null))
            {
                throw new ViewVerificationException("Can not find field _benefitsBtn");
            }
            this._subscribeBtn = this._root.BfSearch<ButtonNode>("SubscribeBtn");
            if ((this._subscribeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _subscribeBtn");
            }
            this._free = this._subscribeBtn.BfSearch<BitmapTextNode>("free");
            if ((this._free == null))
            {
                throw new ViewVerificationException("Can not find field _free");
            }
            this._closeBtn.Clicked += this.OnCloseBtnClicked;
            this._benefitsBtn.Clicked += this.OnBenefitsBtnClicked;
            this._subscribeBtn.Clicked += this.OnSubscribeBtnClicked;
        }
        
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // With no subscribers, the click is only logged.
            if ((this.CloseBtnClicked != null))
            {
                this.CloseBtnClicked();
            }
        }
        
        protected virtual void OnBenefitsBtnClicked()
        {
            Log.Info("BenefitsBtnClicked");
            if ((this.BenefitsBtnClicked != null))
            {
                this.BenefitsBtnClicked();
            }
        }
        
        protected virtual void OnSubscribeBtnClicked()
        {
            Log.Info("SubscribeBtnClicked");
            if ((this.SubscribeBtnClicked != null))
            {
                this.SubscribeBtnClicked();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks keep Dispose from throwing on a button field that was never
            // assigned.
            if ((this._closeBtn != null))
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }
            if ((this._benefitsBtn != null))
            {
                this._benefitsBtn.Clicked -= this.OnBenefitsBtnClicked;
            }
            if ((this._subscribeBtn != null))
            {
                this._subscribeBtn.Clicked -= this.OnSubscribeBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
