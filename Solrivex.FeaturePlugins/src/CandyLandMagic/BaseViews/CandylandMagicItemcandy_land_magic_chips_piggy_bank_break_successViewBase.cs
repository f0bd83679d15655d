/*
 * Wraps a prebuilt scene subtree as a view node that takes its game and content manager and copies
 * its BoundingRect; the subtree is kept as a child and returned by SceneRoot.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_successViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_successViewBase");

        protected Node _root;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// root is attached before InitializeComponent stores it; no named node is resolved, so
        /// nothing is verified here.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_successViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base hook.
        /// </summary>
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
