/*
 * A panel view drawn at order 970 that raises Updated on each Update call before the base update
 * runs, so subscribers act before the view updates itself.
 */
using System;
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.Slots
{
    public class CloverChasePanel : CloverChaseViewBase
    {
        /// <summary>
        /// Starts with an empty handler so Update can invoke it without a null check.
        /// </summary>
        public event Action Updated = () => { };

        public CloverChasePanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }
        

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            Updated();
            base.Update(time, transformModel, customModels);
        }
    }
}
