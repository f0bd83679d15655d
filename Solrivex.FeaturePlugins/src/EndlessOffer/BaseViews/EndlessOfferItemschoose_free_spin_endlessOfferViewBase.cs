/*
 * Wraps a scene node as a view without looking up any named children: the constructor copies the
 * root's bounds, adds the root as a child and stores it as SceneRoot. The lifecycle overrides only
 * log and defer to Node.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    public class EndlessOfferItemschoose_free_spin_endlessOfferViewBase: Node // root
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferItemschoose_free_spin_endlessOfferViewBase");
        protected Node _root;

        public Node SceneRoot => _root;

        /// <summary>
        /// Unlike the inbox view, this constructor cannot throw a verification error, because no
        /// child lookups are made.
        /// </summary>
        public EndlessOfferItemschoose_free_spin_endlessOfferViewBase(Node root)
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

        /// <summary>
        /// Only stores the root; there are no fields to verify and no events to subscribe.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }
}
