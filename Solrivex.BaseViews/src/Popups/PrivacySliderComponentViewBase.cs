/*
 * Hosts a loaded node tree as a plain view with no buttons or events. The constructor gives it the
 * root's bounding rectangle, adds the root as a child and stores it in _root, while the initialize
 * and deinitialize overrides just trace and defer to the base.
 */
using Pulse.Scene;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PrivacySliderComponentViewBase : Node
    {

        protected Node _root;

        public PrivacySliderComponentViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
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


        static PrivacySliderComponentViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("PrivacySliderComponentViewBase");
        }

        private static readonly ILogger Log;
    }
}
