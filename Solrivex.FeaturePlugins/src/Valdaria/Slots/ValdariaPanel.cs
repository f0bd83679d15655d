/*
 * A popup panel view that draws at order 970 and lets other code run once per frame through its
 * Updated event, raised before the base view updates.
 */
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Valdaria.Slots
{
    public class ValdariaPanel : Valdaria_panelViewBase
    {
        /// <summary>
        /// Starts with an empty handler, so Update can raise it without a null check.
        /// </summary>
        public event Action Updated=()=>{ };
        public ValdariaPanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }

        public override void Update(Pulse.GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Subscribers run before the base update, so any changes they make are visible to this
            // frame's base update.
            Updated();
            base.Update(time, transformModel, customModels);            
        }
    }
}
