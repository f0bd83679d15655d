/*
 * Wraps a scene node as a view without resolving any named children: the constructor copies the
 * root's bounds, adds it as a child and stores it for SceneRoot. Because InitializeComponent only
 * assigns _root, construction never throws ViewVerificationException, and the lifecycle overrides
 * just log before calling the base.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardItemsscratch_cards_cocktails_endlessOfferViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardItemsscratch_cards_cocktails_endlessOfferViewBase>();

        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        public ScratchCardItemsscratch_cards_cocktails_endlessOfferViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
