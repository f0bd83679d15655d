/*
 * Wraps a prebuilt scene subtree as a welcome view with a close button, a share check box and a
 * benefits button. The constructor attaches the root as a child and copies its bounds. It then
 * resolves the three named nodes, throwing ViewVerificationException if any is missing. Clicks
 * pass through protected virtual handlers that log and then invoke the matching callback. Dispose
 * removes those handlers before base disposal.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    
    
    public class VIPWelcomeViewBase : Node
    {
        
        protected Node _root;
        
        protected ButtonNode _closeBtn_0;
        
        protected CheckBoxNode _shareBtn;
        
        protected ButtonNode _viewBenefitsBtn_0;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPWelcomeViewBase");
        
        /// <summary>
        /// A private delegate rather than a public event, so only code inside this class can assign
        /// it.
        /// </summary>
        private Action ShareBtnClicked;
        
        public event Action CloseBtn_0Clicked;
        
        public event Action ViewBenefitsBtn_0Clicked;
        
        public VIPWelcomeViewBase(Node root) : 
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
        /// A missing name throws before any Clicked handler is attached. The share control is a
        /// CheckBoxNode, so a node named ShareBtn of another type is not accepted.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._closeBtn_0 = this._root.BfSearch<ButtonNode>("CloseBtn_0");
            if ((this._closeBtn_0 == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn_0");
            }
            this._shareBtn = this._root.BfSearch<CheckBoxNode>("ShareBtn");
            if ((this._shareBtn == null))
            {
                throw new ViewVerificationException("Can not find field _shareBtn");
            }
            this._viewBenefitsBtn_0 = this._root.BfSearch<ButtonNode>("ViewBenefitsBtn_0");
            if ((this._viewBenefitsBtn_0 == null))
            {
                throw new ViewVerificationException("Can not find field _viewBenefitsBtn_0");
            }
            this._closeBtn_0.Clicked += this.OnCloseBtn_0Clicked;
            this._shareBtn.Clicked += this.OnShareBtnClicked;
            this._viewBenefitsBtn_0.Clicked += this.OnViewBenefitsBtn_0Clicked;
        }
        
        protected virtual void OnCloseBtn_0Clicked()
        {
            Log.Info("CloseBtn_0Clicked");
            if ((this.CloseBtn_0Clicked != null))
            {
                this.CloseBtn_0Clicked();
            }
        }
        
        /// <summary>
        /// Without an assigned callback, a click on the check box is only logged.
        /// </summary>
        protected virtual void OnShareBtnClicked()
        {
            Log.Info("ShareBtnClicked");
            if ((this.ShareBtnClicked != null))
            {
                this.ShareBtnClicked();
            }
        }
        
        protected virtual void OnViewBenefitsBtn_0Clicked()
        {
            Log.Info("ViewBenefitsBtn_0Clicked");
            if ((this.ViewBenefitsBtn_0Clicked != null))
            {
                this.ViewBenefitsBtn_0Clicked();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks keep Dispose from throwing if a field was never assigned.
            if ((this._closeBtn_0 != null))
            {
                this._closeBtn_0.Clicked -= this.OnCloseBtn_0Clicked;
            }
            if ((this._shareBtn != null))
            {
                this._shareBtn.Clicked -= this.OnShareBtnClicked;
            }
            if ((this._viewBenefitsBtn_0 != null))
            {
                this._viewBenefitsBtn_0.Clicked -= this.OnViewBenefitsBtn_0Clicked;
            }
            base.Dispose(disposing);
        }
    }
}
