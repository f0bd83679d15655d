/*
 * Challenge scene view that can hold a gift view and remembers where it was placed.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse.Scene;
using Solrivex.FeaturePlugins.XmasMagic.UI.Maps;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicChallengeView : ChristmasMagicchallengeSceneViewBase
    {
        public Pulse.Vector2D InitialPosition { get; private set; }
        public XmasMagicGiftView GiftView { get; set; }

        public XmasMagicChallengeView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Sets the transform and the remembered position together, so InitialPosition matches the
        /// latest position set through this method.
        /// </summary>
        public void SetInitialPosition(Pulse.Vector2D position)
        {
            TransformModel.Position = position;
            InitialPosition = position;
        }
    }
}
