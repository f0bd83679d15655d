/*
 * Adds an Updated event to the generated end-popup view and raises it on each Update call after
 * the base view has updated, so the controller can run its auto-close countdown.
 */
using System;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpEndView : freespins_levelupEndPopupViewBase
    {
        public FreeSpinsLevelUpEndView(Node root) : base(root)
        {
        }

        public event Action Updated;

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            Updated?.Invoke();
        }
    }

}
