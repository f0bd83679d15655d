using System;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    /// <summary>
    /// The event map popup: the four maps, the candies to spend, the timer and the candy offer. It
    /// raises OnUpdate once per frame so the controller can keep the timer current.
    /// </summary>
    public class HalloweenMapView : HalloweenHlUIViewBase
    {
        public event Action OnUpdate = () => { };

        public HalloweenMapView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }
    }
}
