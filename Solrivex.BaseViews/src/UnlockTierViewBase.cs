/*
 * Wraps a prebuilt node tree as an unlock view. The constructor copies the root's bounds, adds the
 * root as a child, and caches a price text node plus eight buttons found by name. Each button's
 * Clicked is wired to its own protected virtual handler, which logs and raises a matching public
 * event, so subscribers can tell the seven close buttons apart. No code here writes to
 * _unlockPriceText; it is left to subclasses through the protected field. Dispose detaches all
 * eight handlers before base disposal.
 */
namespace Solrivex.BaseViews
{
    using System;

    using MetroLog;

    using Pulse;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Events;
    using Pulse.Graphics;
    using Pulse.Input;
    using Pulse.Scene;

    using Solrivex.Common;
    using Solrivex.Common.View;


    
    
    
    public class UnlockTierViewBase : Node
    {
        
        protected Node _root;
        
        /// <summary>
        /// Looked up as a BitmapTextNode. No handler is attached to it here.
        /// </summary>
        protected BitmapTextNode _unlockPriceText;
        
        protected ButtonNode _unlockNowBtn;
        
        /// <summary>
        /// Each close button has its own field, handler and event; the numbers match the node names
        /// CloseBtn_1 to CloseBtn_7.
        /// </summary>
        protected ButtonNode _closeBtn_5;
        
        protected ButtonNode _closeBtn_2;
        
        protected ButtonNode _closeBtn_3;
        
        protected ButtonNode _closeBtn_4;
        
        protected ButtonNode _closeBtn_1;
        
        protected ButtonNode _closeBtn_6;
        
        protected ButtonNode _closeBtn_7;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UnlockTierViewBase");
        /// <summary>
        /// Raised only when a subscriber is attached, because of the null check in each handler.
        /// </summary>
        public event Action UnlockNowBtnClicked;
        public event Action CloseBtn_5Clicked;
        public event Action CloseBtn_2Clicked;
        public event Action CloseBtn_3Clicked;
        public event Action CloseBtn_4Clicked;
        public event Action CloseBtn_1Clicked;
        public event Action CloseBtn_6Clicked;
        public event Action CloseBtn_7Clicked;
        
        
        public UnlockTierViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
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
        /// Example: if the tree has no node named CloseBtn_3, the first five lookups succeed, then
        /// ThrowAndLog receives "Can not find field _closeBtn_3". At that point no Clicked handler
        /// is attached yet, since all subscriptions come after the eight lookups.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            //cachin' the named nodes into the fields
            this._root = root;
            this._unlockPriceText = this._root.BfSearch<BitmapTextNode>("UnlockPriceText");
            if (this._unlockPriceText == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _unlockPriceText"), Log, "Can not find field _unlockPriceText");
            this._unlockNowBtn = this._root.BfSearch<ButtonNode>("UnlockNowBtn");
            if (this._unlockNowBtn == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _unlockNowBtn"), Log, "Can not find field _unlockNowBtn");
            this._closeBtn_5 = this._root.BfSearch<ButtonNode>("CloseBtn_5");
            if (this._closeBtn_5 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_5"), Log, "Can not find field _closeBtn_5");
            this._closeBtn_2 = this._root.BfSearch<ButtonNode>("CloseBtn_2");
            if (this._closeBtn_2 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_2"), Log, "Can not find field _closeBtn_2");
            this._closeBtn_3 = this._root.BfSearch<ButtonNode>("CloseBtn_3");
            if (this._closeBtn_3 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_3"), Log, "Can not find field _closeBtn_3");
            this._closeBtn_4 = this._root.BfSearch<ButtonNode>("CloseBtn_4");
            if (this._closeBtn_4 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_4"), Log, "Can not find field _closeBtn_4");
            this._closeBtn_1 = this._root.BfSearch<ButtonNode>("CloseBtn_1");
            if (this._closeBtn_1 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_1"), Log, "Can not find field _closeBtn_1");
            this._closeBtn_6 = this._root.BfSearch<ButtonNode>("CloseBtn_6");
            if (this._closeBtn_6 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_6"), Log, "Can not find field _closeBtn_6");
            this._closeBtn_7 = this._root.BfSearch<ButtonNode>("CloseBtn_7");
            if (this._closeBtn_7 == null)
                    Solrivex.Common.View.ViewVerifierHelper.ThrowAndLog(new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn_7"), Log, "Can not find field _closeBtn_7");
            this._unlockNowBtn.Clicked += this.OnUnlockNowBtnClicked;
            this._closeBtn_5.Clicked += this.OnCloseBtn_5Clicked;
            this._closeBtn_2.Clicked += this.OnCloseBtn_2Clicked;
            this._closeBtn_3.Clicked += this.OnCloseBtn_3Clicked;
            this._closeBtn_4.Clicked += this.OnCloseBtn_4Clicked;
            this._closeBtn_1.Clicked += this.OnCloseBtn_1Clicked;
            this._closeBtn_6.Clicked += this.OnCloseBtn_6Clicked;
            this._closeBtn_7.Clicked += this.OnCloseBtn_7Clicked;
        }
        
        /// <summary>
        /// An override that does not call base drops both the log line and the UnlockNowBtnClicked
        /// event; the same holds for each close-button handler below.
        /// </summary>
        protected virtual void OnUnlockNowBtnClicked()
        {
            Log.Info("UnlockNowBtnClicked");
            if (this.UnlockNowBtnClicked != null) this.UnlockNowBtnClicked();
        }

        protected virtual void OnCloseBtn_5Clicked()
        {
            Log.Info("CloseBtn_5Clicked");
            if (this.CloseBtn_5Clicked != null) this.CloseBtn_5Clicked();
        }

        protected virtual void OnCloseBtn_2Clicked()
        {
            Log.Info("CloseBtn_2Clicked");
            if (this.CloseBtn_2Clicked != null) this.CloseBtn_2Clicked();
        }

        protected virtual void OnCloseBtn_3Clicked()
        {
            Log.Info("CloseBtn_3Clicked");
            if (this.CloseBtn_3Clicked != null) this.CloseBtn_3Clicked();
        }

        protected virtual void OnCloseBtn_4Clicked()
        {
            Log.Info("CloseBtn_4Clicked");
            if (this.CloseBtn_4Clicked != null) this.CloseBtn_4Clicked();
        }

        protected virtual void OnCloseBtn_1Clicked()
        {
            Log.Info("CloseBtn_1Clicked");
            if (this.CloseBtn_1Clicked != null) this.CloseBtn_1Clicked();
        }

        protected virtual void OnCloseBtn_6Clicked()
        {
            Log.Info("CloseBtn_6Clicked");
            if (this.CloseBtn_6Clicked != null) this.CloseBtn_6Clicked();
        }

        protected virtual void OnCloseBtn_7Clicked()
        {
            Log.Info("CloseBtn_7Clicked");
            if (this.CloseBtn_7Clicked != null) this.CloseBtn_7Clicked();
        }

        /// <summary>
        /// Unsubscribes in the same order the fields were assigned. Each null check lets disposal
        /// carry on past a button that was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (this._unlockNowBtn != null) this._unlockNowBtn.Clicked -= this.OnUnlockNowBtnClicked;
            if (this._closeBtn_5 != null) this._closeBtn_5.Clicked -= this.OnCloseBtn_5Clicked;
            if (this._closeBtn_2 != null) this._closeBtn_2.Clicked -= this.OnCloseBtn_2Clicked;
            if (this._closeBtn_3 != null) this._closeBtn_3.Clicked -= this.OnCloseBtn_3Clicked;
            if (this._closeBtn_4 != null) this._closeBtn_4.Clicked -= this.OnCloseBtn_4Clicked;
            if (this._closeBtn_1 != null) this._closeBtn_1.Clicked -= this.OnCloseBtn_1Clicked;
            if (this._closeBtn_6 != null) this._closeBtn_6.Clicked -= this.OnCloseBtn_6Clicked;
            if (this._closeBtn_7 != null) this._closeBtn_7.Clicked -= this.OnCloseBtn_7Clicked;
            base.Dispose(disposing);
        }
    }
}
