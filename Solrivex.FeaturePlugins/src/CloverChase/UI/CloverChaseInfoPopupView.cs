/*
 * Info popup view that raises OnUpdate after each base update. The event starts with an empty
 * handler, so it can be invoked without a null check.
 */
using System;
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Pulse;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseInfoPopupView : CloverChasePopupsCloverInfoPopupViewBase
    {
        public event Action OnUpdate = () => { };

        public CloverChaseInfoPopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
