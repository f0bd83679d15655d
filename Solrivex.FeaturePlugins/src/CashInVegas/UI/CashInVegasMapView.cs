using System;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    /// <summary>
    /// The event map popup: the three maps, the chips to spend, the timer and the chips offer. It
    /// raises OnUpdate once per frame so the controller can keep the timer current.
    /// </summary>
    public class CashInVegasMapView : CIVMapViewBase
    {
        public event Action OnUpdate = () => { };

        public CashInVegasMapView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }
    }
}
