/*
 * Turns a prebuilt scene subtree into a view node: the node is built from the subtree's game and
 * content manager, copies its bounds, and holds it as a child that is reachable through SceneRoot.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_level_popupViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_level_popupViewBase");

        protected Node _root;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// root is dereferenced in the base constructor call, so a null root fails before any of
        /// this body runs; InitializeComponent only records it.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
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
