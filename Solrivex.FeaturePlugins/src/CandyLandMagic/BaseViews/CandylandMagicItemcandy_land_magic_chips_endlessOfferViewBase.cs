/*
 * Wraps a loaded scene subtree as a node without binding any named children, so construction
 * cannot fail on a missing node. It copies the root's bounds, adopts the root as a child and
 * exposes it as SceneRoot.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_endlessOfferViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public CandylandMagicItemcandy_land_magic_chips_endlessOfferViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Only records root. Unlike the sibling views there is no lookup and no
        /// ViewVerificationException path.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_endlessOfferViewBase");
    }
}
