/*
 * Wraps a loaded scene node and exposes its "amount" BitmapTextNode via Amount. The constructor
 * adopts the root's game and content manager, copies its bounding rect, adds the root as a child,
 * then resolves the text node. If it is missing it throws ViewVerificationException, so every
 * constructed instance holds the node.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_pp_tooltipViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }

        public readonly string SceneRootName = "Root";
        public readonly string AmountName = "amount";

        public DiceItemsice_dice_dice_pp_tooltipViewBase(Pulse.Scene.Node root)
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

        /// <summary>
        /// The lookup uses the literal "amount", not the AmountName field, so editing one does not
        /// update the other.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_pp_tooltipViewBase");
    }
}
