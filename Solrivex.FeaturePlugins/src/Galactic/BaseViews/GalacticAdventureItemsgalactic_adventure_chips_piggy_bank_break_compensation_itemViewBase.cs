/*
 * Wraps a piggy bank break compensation item scene tree that has no named children and no events.
 * Construction copies the root's bounds, attaches the root as a child and stores it for SceneRoot.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_compensation_itemViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_compensation_itemViewBase");

        public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// This method only stores the root, so nothing here can throw ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
        }
    }
}
