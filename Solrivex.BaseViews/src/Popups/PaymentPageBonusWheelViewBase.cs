/*
 * Wraps a popup node tree as a view that hands subclasses the BonusWheelCount text node; the
 * constructor takes the root's bounds, adds root as a child and then searches for that node by
 * name, throwing ViewVerificationException if it is missing.
 */
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PaymentPageBonusWheelViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentPageBonusWheelViewBase");

        protected Node _root;
        /// <summary>
        /// Guaranteed non-null after the constructor, as a missing node aborts construction.
        /// </summary>
        protected BitmapTextNode _bonusWheelCount;

        public PaymentPageBonusWheelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");

            if (_bonusWheelCount == null)
            {
                throw new ViewVerificationException("Can not find field _bonusWheelCount");
            }
        }
    }
}
