/*
 * Wraps a prebuilt scene subtree as a promotion view with seven close buttons, two benefits
 * buttons and three text nodes for hours, minutes and seconds. The constructor attaches the root
 * as a child and adopts its bounds. It then resolves each named node, throwing
 * ViewVerificationException at the first one that is absent. Each button has its own protected
 * virtual handler that logs and then raises a distinct public event. The text nodes get no
 * handlers here and are reached only through their protected fields. Dispose unhooks all nine
 * handlers before base disposal.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    
    
    public class VIPPromotionViewBase : Node
    {
        
        protected Node _root;
        
        /// <summary>
        /// The seven close buttons each raise a separate event. An owner that wants one close
        /// action must subscribe to all seven.
        /// </summary>
        protected ButtonNode _closeBtn_1;
        
        protected ButtonNode _closeBtn_2;
        
        protected ButtonNode _closeBtn_3;
        
        protected ButtonNode _closeBtn_4;
        
        protected ButtonNode _closeBtn_5;
        
        protected ButtonNode _closeBtn_6;
        
        protected ButtonNode _closeBtn_7;
        
        protected ButtonNode _viewBenefitsBtn_1;
        
        protected ButtonNode _viewBenefitsBtn_2;
        
        /// <summary>
        /// The hours, minutes and seconds texts are only located and verified here. Nothing in this
        /// class writes to them.
        /// </summary>
        protected BitmapTextNode _secondsText;
        
        protected BitmapTextNode _minutesText;
        
        protected BitmapTextNode _hoursText;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPPromotionViewBase");
        
        public event Action CloseBtn_1Clicked;
        
        public event Action CloseBtn_2Clicked;
        
        public event Action CloseBtn_3Clicked;
        
        public event Action CloseBtn_4Clicked;
        
        public event Action CloseBtn_5Clicked;
        
        public event Action CloseBtn_6Clicked;
        
        public event Action CloseBtn_7Clicked;
        
        public event Action ViewBenefitsBtn_1Clicked;
        
        public event Action ViewBenefitsBtn_2Clicked;
        
        /// <summary>
        /// The root becomes a child before the lookups run. If a lookup throws, the root has
        /// already been attached to this node.
        /// </summary>
        public VIPPromotionViewBase(Node root) : 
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
        /// Every lookup searches from _root, so these names only need to be somewhere in the
        /// subtree, not direct children. The order of lookups decides which missing name is
        /// reported first. For example, if CloseBtn_3 and HoursText are both absent, the message
        /// names _closeBtn_3. All nine Clicked subscriptions run only after the twelve lookups
        /// pass.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._closeBtn_1 = this._root.BfSearch<ButtonNode>("CloseBtn_1");
            if ((this._closeBtn_1 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_1");
            }
            this._closeBtn_2 = this._root.BfSearch<ButtonNode>("CloseBtn_2");
            if ((this._closeBtn_2 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_2");
            }
            this._closeBtn_3 = this._root.BfSearch<ButtonNode>("CloseBtn_3");
            if ((this._closeBtn_3 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_3");
            }
            this._closeBtn_4 = this._root.BfSearch<ButtonNode>("CloseBtn_4");
            if ((this._closeBtn_4 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_4");
            }
            this._closeBtn_5 = this._root.BfSearch<ButtonNode>("CloseBtn_5");
            if ((this._closeBtn_5 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_5");
            }
            this._closeBtn_6 = this._root.BfSearch<ButtonNode>("CloseBtn_6");
            if ((this._closeBtn_6 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_6");
            }
            this._closeBtn_7 = this._root.BfSearch<ButtonNode>("CloseBtn_7");
            if ((this._closeBtn_7 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_7");
            }
            this._viewBenefitsBtn_1 = this._root.BfSearch<ButtonNode>("ViewBenefitsBtn_1");
            if ((this._viewBenefitsBtn_1 == null))
            {
                throw new ViewVerificationException("Can not find field _viewBenefitsBtn_1");
            }
            this._viewBenefitsBtn_2 = this._root.BfSearch<ButtonNode>("ViewBenefitsBtn_2");
            if ((this._viewBenefitsBtn_2 == null))
            {
                throw new ViewVerificationException("Can not find field _viewBenefitsBtn_2");
            }
            this._secondsText = this._root.BfSearch<BitmapTextNode>("SecondsText");
            if ((this._secondsText == null))
            {
                throw new ViewVerificationException("Can not find field _secondsText");
            }
            this._minutesText = this._root.BfSearch<BitmapTextNode>("MinutesText");
            if ((this._minutesText == null))
            {
                throw new ViewVerificationException("Can not find field _minutesText");
            }
            this._hoursText = this._root.BfSearch<BitmapTextNode>("HoursText");
            if ((this._hoursText == null))
            {
                throw new ViewVerificationException("Can not find field _hoursText");
            }
            this._closeBtn_1.Clicked += this.OnCloseBtn_1Clicked;
            this._closeBtn_2.Clicked += this.OnCloseBtn_2Clicked;
            this._closeBtn_3.Clicked += this.OnCloseBtn_3Clicked;
            this._closeBtn_4.Clicked += this.OnCloseBtn_4Clicked;
            this._closeBtn_5.Clicked += this.OnCloseBtn_5Clicked;
            this._closeBtn_6.Clicked += this.OnCloseBtn_6Clicked;
            this._closeBtn_7.Clicked += this.OnCloseBtn_7Clicked;
            this._viewBenefitsBtn_1.Clicked += this.OnViewBenefitsBtn_1Clicked;
            this._viewBenefitsBtn_2.Clicked += this.OnViewBenefitsBtn_2Clicked;
        }
        
        /// <summary>
        /// Logs the click, then raises CloseBtn_1Clicked when it has subscribers. The other close
        /// handlers follow the same pattern for their own event.
        /// </summary>
        protected virtual void OnCloseBtn_1Clicked()
        {
            Log.Info("CloseBtn_1Clicked");
            if ((this.CloseBtn_1Clicked != null))
            {
                this.CloseBtn_1Clicked();
            }
        }
        
        protected virtual void OnCloseBtn_2Clicked()
        {
            Log.Info("CloseBtn_2Clicked");
            if ((this.CloseBtn_2Clicked != null))
            {
                this.CloseBtn_2Clicked();
            }
        }
        
        protected virtual void OnCloseBtn_3Clicked()
        {
            Log.Info("CloseBtn_3Clicked");
            if ((this.CloseBtn_3Clicked != null))
            {
                this.CloseBtn_3Clicked();
            }
        }
        
        protected virtual void OnCloseBtn_4Clicked()
        {
            Log.Info("CloseBtn_4Clicked");
            if ((this.CloseBtn_4Clicked != null))
            {
                this.CloseBtn_4Clicked();
            }
        }
        
        protected virtual void OnCloseBtn_5Clicked()
        {
            Log.Info("CloseBtn_5Clicked");
            if ((this.CloseBtn_5Clicked != null))
            {
                this.CloseBtn_5Clicked();
            }
        }
        
        protected virtual void OnCloseBtn_6Clicked()
        {
            Log.Info("CloseBtn_6Clicked");
            if ((this.CloseBtn_6Clicked != null))
            {
                this.CloseBtn_6Clicked();
            }
        }
        
        protected virtual void OnCloseBtn_7Clicked()
        {
            Log.Info("CloseBtn_7Clicked");
            if ((this.CloseBtn_7Clicked != null))
            {
                this.CloseBtn_7Clicked();
            }
        }
        
        /// <summary>
        /// Both benefits handlers stay separate, so an owner must subscribe to each one to react to
        /// either button.
        /// </summary>
        protected virtual void OnViewBenefitsBtn_1Clicked()
        {
            Log.Info("ViewBenefitsBtn_1Clicked");
            if ((this.ViewBenefitsBtn_1Clicked != null))
            {
                this.ViewBenefitsBtn_1Clicked();
            }
        }
        
        protected virtual void OnViewBenefitsBtn_2Clicked()
        {
            Log.Info("ViewBenefitsBtn_2Clicked");
            if ((this.ViewBenefitsBtn_2Clicked != null))
            {
                this.ViewBenefitsBtn_2Clicked();
            }
        }
        
        /// <summary>
        /// Each field is null-checked before unsubscribing, so Dispose does not fail on a button
        /// that was never resolved. base.Dispose runs last, after the button handlers are removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if ((this._closeBtn_1 != null))
            {
                this._closeBtn_1.Clicked -= this.OnCloseBtn_1Clicked;
            }
            if ((this._closeBtn_2 != null))
            {
                this._closeBtn_2.Clicked -= this.OnCloseBtn_2Clicked;
            }
            if ((this._closeBtn_3 != null))
            {
                this._closeBtn_3.Clicked -= this.OnCloseBtn_3Clicked;
            }
            if ((this._closeBtn_4 != null))
            {
                this._closeBtn_4.Clicked -= this.OnCloseBtn_4Clicked;
            }
            if ((this._closeBtn_5 != null))
            {
                this._closeBtn_5.Clicked -= this.OnCloseBtn_5Clicked;
            }
            if ((this._closeBtn_6 != null))
            {
                this._closeBtn_6.Clicked -= this.OnCloseBtn_6Clicked;
            }
            if ((this._closeBtn_7 != null))
            {
                this._closeBtn_7.Clicked -= this.OnCloseBtn_7Clicked;
            }
            if ((this._viewBenefitsBtn_1 != null))
            {
                this._viewBenefitsBtn_1.Clicked -= this.OnViewBenefitsBtn_1Clicked;
            }
            if ((this._viewBenefitsBtn_2 != null))
            {
                this._viewBenefitsBtn_2.Clicked -= this.OnViewBenefitsBtn_2Clicked;
            }
            base.Dispose(disposing);
        }
    }
}
