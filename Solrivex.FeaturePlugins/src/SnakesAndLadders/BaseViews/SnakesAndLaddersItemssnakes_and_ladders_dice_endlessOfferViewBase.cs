/*
 * Wraps a loaded scene subtree as a node. It copies the root's bounding rect, adds the root as a
 * child and keeps it as SceneRoot. It looks up no named children, so construction cannot fail with
 * ViewVerificationException, and subclasses reach any child nodes through SceneRoot themselves.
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
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_endlessOfferViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot => _root;

        #region Extensions

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersItemssnakes_and_ladders_dice_endlessOfferViewBase");

        #endregion

        /// <summary>
        /// The base node gets the root's Game and ContentManager, so the wrapper and its root share
        /// them.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_endlessOfferViewBase(Pulse.Scene.Node root)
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
        /// Only traces and calls the base implementation; OnDeinitialize does the same.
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
        }
    }
}
