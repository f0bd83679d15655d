/*
 * Wraps a prebuilt scene subtree as a view node that takes the subtree's game, content manager and
 * bounds; no named children are resolved, so SceneRoot is the only way into the content.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_logoViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_logoViewBase");

        protected Node _root;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// BoundingRect is copied from root and root is attached beneath this node;
        /// InitializeComponent only stores root, so nothing here is verified.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_logoViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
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
        }

    }
}
