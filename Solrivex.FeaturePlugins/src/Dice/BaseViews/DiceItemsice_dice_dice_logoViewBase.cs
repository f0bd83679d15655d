/*
 * Wraps an already loaded scene node as a Pulse scene node without resolving any named children.
 * The constructor takes the root's game and content manager, copies its bounding rect, adds the
 * root as its single child and stores it for SceneRoot. OnInitialize and OnDeinitialize only trace
 * and defer to the base.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_logoViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public readonly string SceneRootName = "Root";

        /// <summary>
        /// A null root fails in the base call, which dereferences root before this body runs.
        /// </summary>
        public DiceItemsice_dice_dice_logoViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_logoViewBase");
    }
}
