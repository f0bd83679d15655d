/*
 * Wraps a loaded scene subtree as a view that exposes one text node. The constructor adopts the
 * given root as a child, then looks up an amount BitmapTextNode beneath it and throws
 * ViewVerificationException if that node is absent.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    public class HotReelsPopupswinter_hl_chipsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupswinter_hl_chipsViewBase", null);

        protected Node _root;

        public Node SceneRoot => _root;

        public BitmapTextNode Amount => _amount;

        protected BitmapTextNode _amount;

        public HotReelsPopupswinter_hl_chipsViewBase(Node root) :
            base(root.Game, root.ContentManager)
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

        /// <summary>
        /// The lookup starts at root itself, so a construction that returns leaves Amount non-null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
    }
}
