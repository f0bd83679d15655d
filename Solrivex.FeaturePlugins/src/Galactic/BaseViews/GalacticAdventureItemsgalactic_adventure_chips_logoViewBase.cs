/*
 * Wraps a chips logo scene tree that has no named children and no events. The constructor copies
 * the root's bounds, adds the root as a child and keeps it in _root for SceneRoot.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_logoViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_logoViewBase");

        public GalacticAdventureItemsgalactic_adventure_chips_logoViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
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
        /// There are no lookups, so construction here never throws ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
        }
    }
}
