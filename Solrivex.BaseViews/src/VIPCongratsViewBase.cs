/*
 * Wraps a prebuilt scene subtree as a congratulations view with a share check box, two benefits
 * buttons, OK and close buttons, and seven benefit holder nodes. The constructor attaches the root
 * as a child and copies its bounds. It then resolves every named node, throwing
 * ViewVerificationException on the first one that is missing. Clicks flow through protected
 * virtual handlers that log and then invoke their callbacks. The benefit container is exposed so
 * callers can work with it directly, and Dispose detaches every click handler before base
 * disposal.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    
    
    public class VIPCongratsViewBase : Node
    {
        
        protected Node _root;
        
        protected CheckBoxNode _shareChb;
        
        protected ButtonNode _viewBenefitsBtn_2;
        
        protected ButtonNode _viewBenefitsBtn;
        
        /// <summary>
        /// Parent of the seven benefit holders, which are looked up under it rather than under
        /// _root.
        /// </summary>
        protected Node _benefitCountStates;
        
        protected Node _benefit_holder_6;
        
        protected Node _benefit_holder_4;
        
        protected Node _benefit_holder_5;
        
        protected Node _benefit_holder_3;
        
        protected Node _benefit_holder_2;
        
        protected Node _benefit_holder_1;
        
        protected Node _benefit_holder_0;
        
        protected ButtonNode _okBtn;
        
        protected ButtonNode _closeBtn;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPCongratsViewBase");
        
        /// <summary>
        /// Unlike the other callbacks, this is a private delegate field, not a public event, so
        /// code outside this class cannot attach to it.
        /// </summary>
        private Action ShareChbClicked;
        
        public event Action ViewBenefitsBtn_2Clicked;
        
        public event Action ViewBenefitsBtnClicked;
        
        public event Action OkBtnClicked;
        
        public event Action CloseBtnClicked;
        
        /// <summary>
        /// Read-only access to the container node itself. Callers receive the same instance the
        /// holders were resolved from.
        /// </summary>
        public Node BenefitCountStates
        {
            get
            {
                return this._benefitCountStates;
            }
        }
        
        public VIPCongratsViewBase(Node root) : 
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
        /// _benefitCountStates must be resolved before the holders because their searches start
        /// from it. A holder that exists elsewhere in the tree but outside that container is not
        /// found and throws. The Clicked subscriptions come last, so a failed lookup leaves no
        /// control wired.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._shareChb = this._root.BfSearch<CheckBoxNode>("ShareChb");
            if ((this._shareChb == null))
            {
                throw new ViewVerificationException("Can not find field _shareChb");
            }
            this._viewBenefitsBtn_2 = this._root.BfSearch<ButtonNode>("ViewBenefitsBtn_2");
            if ((this._viewBenefitsBtn_2 == null))
            {
                throw new ViewVerificationException("Can not find field _viewBenefitsBtn_2");
            }
            this._viewBenefitsBtn = this._root.BfSearch<ButtonNode>("ViewBenefitsBtn");
            if ((this._viewBenefitsBtn == null))
            {
                throw new ViewVerificationException("Can not find field _viewBenefitsBtn");
            }
            this._benefitCountStates = this._root.BfSearch<Node>("BenefitCountStates");
            if ((this._benefitCountStates == null))
            {
                throw new ViewVerificationException("Can not find field _benefitCountStates");
            }
            this._benefit_holder_6 = this._benefitCountStates.BfSearch<Node>("benefit_holder_6");
            if ((this._benefit_holder_6 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_6");
            }
            this._benefit_holder_4 = this._benefitCountStates.BfSearch<Node>("benefit_holder_4");
            if ((this._benefit_holder_4 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_4");
            }
            this._benefit_holder_5 = this._benefitCountStates.BfSearch<Node>("benefit_holder_5");
            if ((this._benefit_holder_5 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_5");
            }
            this._benefit_holder_3 = this._benefitCountStates.BfSearch<Node>("benefit_holder_3");
            if ((this._benefit_holder_3 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_3");
            }
            this._benefit_holder_2 = this._benefitCountStates.BfSearch<Node>("benefit_holder_2");
            if ((this._benefit_holder_2 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_2");
            }
            this._benefit_holder_1 = this._benefitCountStates.BfSearch<Node>("benefit_holder_1");
            if ((this._benefit_holder_1 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_1");
            }
            this._benefit_holder_0 = this._benefitCountStates.BfSearch<Node>("benefit_holder_0");
            if ((this._benefit_holder_0 == null))
            {
                throw new ViewVerificationException("Can not find field _benefit_holder_0");
            }
            this._okBtn = this._root.BfSearch<ButtonNode>("OkBtn");
            if ((this._okBtn == null))
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            this._closeBtn = this._root.BfSearch<ButtonNode>("CloseBtn");
            if ((this._closeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            this._shareChb.Clicked += this.OnShareChbClicked;
            this._viewBenefitsBtn_2.Clicked += this.OnViewBenefitsBtn_2Clicked;
            this._viewBenefitsBtn.Clicked += this.OnViewBenefitsBtnClicked;
            this._okBtn.Clicked += this.OnOkBtnClicked;
            this._closeBtn.Clicked += this.OnCloseBtnClicked;
        }
        
        /// <summary>
        /// If a subclass overrides this handler without calling base, the callback is no longer
        /// invoked. The same holds for every handler below.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if ((this.ShareChbClicked != null))
            {
                this.ShareChbClicked();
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
        
        protected virtual void OnViewBenefitsBtnClicked()
        {
            Log.Info("ViewBenefitsBtnClicked");
            if ((this.ViewBenefitsBtnClicked != null))
            {
                this.ViewBenefitsBtnClicked();
            }
        }
        
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if ((this.OkBtnClicked != null))
            {
                this.OkBtnClicked();
            }
        }
        
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if ((this.CloseBtnClicked != null))
            {
                this.CloseBtnClicked();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            // Each button is unsubscribed only if its field was assigned, so Dispose does not
            // throw when a field is still null.
            Log.Trace("Dispose");
            if ((this._shareChb != null))
            {
                this._shareChb.Clicked -= this.OnShareChbClicked;
            }
            if ((this._viewBenefitsBtn_2 != null))
            {
                this._viewBenefitsBtn_2.Clicked -= this.OnViewBenefitsBtn_2Clicked;
            }
            if ((this._viewBenefitsBtn != null))
            {
                this._viewBenefitsBtn.Clicked -= this.OnViewBenefitsBtnClicked;
            }
            if ((this._okBtn != null))
            {
                this._okBtn.Clicked -= this.OnOkBtnClicked;
            }
            if ((this._closeBtn != null))
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
