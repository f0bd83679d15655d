/*
 * Wraps a loaded scene subtree as a node, adds the root as a child and copies its bounding rect.
 * It then searches breadth-first for the BitmapTextNode "amount" and exposes it as Amount. If that
 * node is missing, the constructor throws ViewVerificationException, so every built instance has a
 * usable Amount.
 */
using Pulse;
using Pulse.Utils;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_gWheels_itemViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.BitmapTextNode Amount => _amount;

        #region Extensions

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersItemssnakes_and_ladders_dice_gWheels_itemViewBase");

        #endregion

        /// <summary>
        /// Shares the root's Game and ContentManager with the base node. The lookup runs after
        /// AddChild.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_gWheels_itemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            //Set root bounding rect
            this.BoundingRect = root.BoundingRect;

            //Add root graph to graph
            AddChild(root);

            //Initialize components
            InitializeComponent(root);
        }

        /// <summary>
        /// The lifecycle overrides add only trace logging.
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root         = root;

            //Search _amount
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
    }
}
