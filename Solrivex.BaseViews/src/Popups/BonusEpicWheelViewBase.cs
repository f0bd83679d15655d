/*
 * Wraps a loaded scene node as a popup view and exposes one text child, BonusWheelCount, through a
 * read-only property; this view has no SceneRoot accessor. The constructor copies the root's
 * bounds, adds the root as a child and resolves BonusWheelCount by name. It throws
 * ViewVerificationException if that node is missing, so a constructed instance starts with the
 * property set.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using Pulse.Components;

    public class BonusEpicWheelViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEpicWheelViewBase");

        protected Node _root;
        protected BitmapTextNode _bonusWheelCount;

        public BitmapTextNode BonusWheelCount
        {
            get { return _bonusWheelCount; }
        }

        public BonusEpicWheelViewBase(Node root)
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

            _bonusWheelCount = _root.BfSearch<BitmapTextNode>("BonusWheelCount");
            if (_bonusWheelCount == null)
                throw new ViewVerificationException("Can not find field _bonusWheelCount");

        }
    }
}
