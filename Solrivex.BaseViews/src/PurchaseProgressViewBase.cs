namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse.Scene;

    /// <summary>
    /// View for 'PurchaseProgress' screen.
    /// </summary>
    public class PurchaseProgressViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance of this view; trace and info lines are tagged with
        /// the class name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PurchaseProgressViewBase");

        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// 'BuyBtn' node.
        /// </summary>
        protected ButtonNode _buyBtn;

        /// <summary>
        /// 'CloseBtn' node.
        /// </summary>
        protected ButtonNode _closeBtn;

        /// <summary>
        /// 'Step0Btn' node.
        /// </summary>
        protected Node _step0Btn;

        /// <summary>
        /// 'Step4Btn' node.
        /// </summary>
        protected Node _step4Btn;

        /// <summary>
        /// 'Step3Btn' node.
        /// </summary>
        protected Node _step3Btn;

        /// <summary>
        /// 'Step2Btn' node.
        /// </summary>
        protected Node _step2Btn;

        /// <summary>
        /// 'Step1Btn' node.
        /// </summary>
        protected Node _step1Btn;

        /// <summary>
        /// 'coins_0' node.
        /// </summary>
        protected Node _coins_0;

        /// <summary>
        /// Occurs when button 'BuyBtn' clicked.
        /// </summary>
        public event System.Action BuyBtnClicked;

        /// <summary>
        /// Occurs when button 'CloseBtn' clicked.
        /// </summary>
        public event System.Action CloseBtnClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="PurchaseProgressViewBase" /> class.
        /// </summary>
        /// <param name="root">The root node.</param>
        public PurchaseProgressViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's bounds so it occupies exactly the area the scene root
            // laid out.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this view, so anything done to this node (disposal,
            // deinitialization) reaches the scene graph it wraps.
            AddChild(root);
            // Runs last, after the root is attached; it throws ViewVerificationException on the
            // first missing node, so a partly built view is never returned.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <param name="root">The root.</param>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._buyBtn = this._root.BfSearch<ButtonNode>("BuyBtn");
            if (this._buyBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
            }

            this._closeBtn = this._root.BfSearch<ButtonNode>("CloseBtn");
            if (this._closeBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }

            this._step0Btn = this._root.BfSearch<Node>("Step0Btn");
            if (this._step0Btn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _step0Btn");
            }

            this._step4Btn = this._root.BfSearch<Node>("Step4Btn");
            if (this._step4Btn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _step4Btn");
            }

            this._step3Btn = this._root.BfSearch<Node>("Step3Btn");
            if (this._step3Btn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _step3Btn");
            }

            this._step2Btn = this._root.BfSearch<Node>("Step2Btn");
            if (this._step2Btn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _step2Btn");
            }

            this._step1Btn = this._root.BfSearch<Node>("Step1Btn");
            if (this._step1Btn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _step1Btn");
            }

            this._coins_0 = this._root.BfSearch<Node>("coins_0");
            if (this._coins_0 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coins_0");
            }

            this._buyBtn.Clicked += this.OnBuyBtnClicked;
            this._closeBtn.Clicked += this.OnCloseBtnClicked;
        }

        /// <summary>
        /// Called when button 'BuyBtn' clicked.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");

            // Forward event to parent
            if (this.BuyBtnClicked != null)
            {
                // The handler is invoked synchronously on the thread that raised the button click;
                // with no subscribers the click is only logged.
                this.BuyBtnClicked();
            }
        }

        /// <summary>
        /// Called when button 'CloseBtn' clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            // Forward event to parent
            if (this.CloseBtnClicked != null)
            {
                this.CloseBtnClicked();
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Fields can still be null if InitializeComponent threw partway, so each unsubscribe
            // is guarded.
            if (this._buyBtn != null)
            {
                // Detaching here stops the button from holding a reference back to this view after
                // disposal.
                this._buyBtn.Clicked -= this.OnBuyBtnClicked;
            }

            if (this._closeBtn != null)
            {
                this._closeBtn.Clicked -= this.OnCloseBtnClicked;
            }

            // Base disposal runs after unsubscribing, so no click can reach a half-disposed view.
            base.Dispose(disposing);
        }
    }
}
