/*
 * Wraps a prebuilt scene root for the sale section of the payment popup and looks up twelve
 * BitmapTextNode children by name: six percent texts and six amount texts. The constructor copies
 * the root's bounds, adopts the root as a child and binds the fields. Subclasses and callers then
 * use the read-only properties.
 */
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPaymentPageSaleViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _percentText0;
        protected BitmapTextNode _percentText5;
        protected BitmapTextNode _percentText4;
        protected BitmapTextNode _percentText3;
        protected BitmapTextNode _percentText2;
        protected BitmapTextNode _percentText1;
        protected BitmapTextNode _amountText5;
        protected BitmapTextNode _amountText4;
        protected BitmapTextNode _amountText3;
        protected BitmapTextNode _amountText1;
        protected BitmapTextNode _amountText2;
        protected BitmapTextNode _amountText0;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPageSaleViewBase");

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode PercentText0 { get { return _percentText0; } }
        public BitmapTextNode PercentText5 { get { return _percentText5; } }
        public BitmapTextNode PercentText4 { get { return _percentText4; } }
        public BitmapTextNode PercentText3 { get { return _percentText3; } }
        public BitmapTextNode PercentText2 { get { return _percentText2; } }
        public BitmapTextNode PercentText1 { get { return _percentText1; } }
        public BitmapTextNode AmountText5 { get { return _amountText5; } }
        public BitmapTextNode AmountText4 { get { return _amountText4; } }
        public BitmapTextNode AmountText3 { get { return _amountText3; } }
        public BitmapTextNode AmountText1 { get { return _amountText1; } }
        public BitmapTextNode AmountText2 { get { return _amountText2; } }
        public BitmapTextNode AmountText0 { get { return _amountText0; } }

        /// <summary>
        /// Builds the base node from the root's Game and ContentManager and copies
        /// root.BoundingRect, so the view occupies the root's area. It adds root as a child before
        /// binding the fields.
        /// </summary>
        public PopupsPaymentPageSaleViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Logs, then defers fully to the base. Binding is already done in the constructor, not
        /// here.
        /// </summary>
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
        /// Searches for each name in a fixed order: PercentText0, then 5 to 1, then AmountText5, 4,
        /// 3, 1, 2, 0. The first name not found throws ViewVerificationException, so the
        /// constructor fails and fields later in that order are never assigned.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._percentText0 = _root.BfSearch<BitmapTextNode>("PercentText0");
            if (this._percentText0 == null) throw new ViewVerificationException("Can not find field _percentText0");
            this._percentText5 = _root.BfSearch<BitmapTextNode>("PercentText5");
            if (this._percentText5 == null) throw new ViewVerificationException("Can not find field _percentText5");
            this._percentText4 = _root.BfSearch<BitmapTextNode>("PercentText4");
            if (this._percentText4 == null) throw new ViewVerificationException("Can not find field _percentText4");
            this._percentText3 = _root.BfSearch<BitmapTextNode>("PercentText3");
            if (this._percentText3 == null) throw new ViewVerificationException("Can not find field _percentText3");
            this._percentText2 = _root.BfSearch<BitmapTextNode>("PercentText2");
            if (this._percentText2 == null) throw new ViewVerificationException("Can not find field _percentText2");
            this._percentText1 = _root.BfSearch<BitmapTextNode>("PercentText1");
            if (this._percentText1 == null) throw new ViewVerificationException("Can not find field _percentText1");
            this._amountText5 = _root.BfSearch<BitmapTextNode>("AmountText5");
            if (this._amountText5 == null) throw new ViewVerificationException("Can not find field _amountText5");
            this._amountText4 = _root.BfSearch<BitmapTextNode>("AmountText4");
            if (this._amountText4 == null) throw new ViewVerificationException("Can not find field _amountText4");
            this._amountText3 = _root.BfSearch<BitmapTextNode>("AmountText3");
            if (this._amountText3 == null) throw new ViewVerificationException("Can not find field _amountText3");
            this._amountText1 = _root.BfSearch<BitmapTextNode>("AmountText1");
            if (this._amountText1 == null) throw new ViewVerificationException("Can not find field _amountText1");
            this._amountText2 = _root.BfSearch<BitmapTextNode>("AmountText2");
            if (this._amountText2 == null) throw new ViewVerificationException("Can not find field _amountText2");
            this._amountText0 = _root.BfSearch<BitmapTextNode>("AmountText0");
            if (this._amountText0 == null) throw new ViewVerificationException("Can not find field _amountText0");
        }
    }
}
