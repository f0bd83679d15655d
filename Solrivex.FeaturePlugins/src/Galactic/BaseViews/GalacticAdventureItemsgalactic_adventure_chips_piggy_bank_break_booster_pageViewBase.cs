/*
 * Wraps a piggy bank break booster page scene tree that has no named children and no events.
 * Construction copies the root's bounds, attaches the root as a child and stores it for SceneRoot.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_booster_pageViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_booster_pageViewBase");

        /// <summary>
        /// A null root fails in the base constructor call, because root.Game is read before
        /// anything else runs.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_booster_pageViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root) 
        {
            _root = root;
        }
    }
}
