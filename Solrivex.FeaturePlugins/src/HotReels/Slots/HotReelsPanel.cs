/*
 * Wraps a generated panel view, drawing it at fixed order 970 and raising Updated each frame
 * before the base view updates.
 */
using System;
using Solrivex.FeaturePlugins.HotReels.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.Slots
{
    public class HotReelsPanel : HotReels_panelViewBase
    {
        public event Action Updated = delegate { };

        public HotReelsPanel(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            DrawOrder = 970;
            arrowBtn_up2();
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Raised before base.Update, so handlers act ahead of the base view's own update.
            Updated();
            base.Update(time, transformModel, customModels);
        }
    }
}
