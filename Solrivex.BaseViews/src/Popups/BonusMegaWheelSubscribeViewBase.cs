/*
 * Wraps a loaded scene node as a popup view and keeps two text children, DaysCount and
 * BonusWheelCount, in protected fields for subclasses. The constructor copies the root's bounds,
 * attaches the root as a child and then looks up DaysCount before BonusWheelCount. It throws
 * ViewVerificationException at the first one it cannot find, so when both are missing only
 * _daysCount is reported.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using Pulse.Components;

    public class BonusMegaWheelSubscribeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusMegaWheelSubscribeViewBase");

        protected Node _root;
        protected BitmapTextNode _daysCount;
        protected BitmapTextNode _bonusWheelCount;

        public BonusMegaWheelSubscribeViewBase(Node root)
            : base(root.Game, root.ContentManager)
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

            _daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
            if (_daysCount == null)
                throw new ViewVerificationException("Can not find field _daysCount");

            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
            if (_bonusWheelCount == null)
                throw new ViewVerificationException("Can not find field _bonusWheelCount");

        }
    }
}
