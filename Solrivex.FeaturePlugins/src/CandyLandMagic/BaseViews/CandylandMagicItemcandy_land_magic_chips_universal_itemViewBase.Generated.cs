/*
 * Wraps a loaded scene node as an item view with no named children to resolve, so a missing node
 * cannot make construction fail. The constructor takes the root's bounding rectangle, adds the
 * root as a child and keeps it for SceneRoot. OnInitialize and OnDeinitialize only log before
 * calling Node.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_universal_itemViewBase : Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_universal_itemViewBase");
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// A null root fails in the base call, before the constructor body logs anything.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_universal_itemViewBase(Node root)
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

        void InitializeComponent(Node root)
        {
_root = root;
        }
    }
}
