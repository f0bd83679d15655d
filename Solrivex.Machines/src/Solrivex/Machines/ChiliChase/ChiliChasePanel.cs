/*
 * The Chili Chase panel view draws at a fixed order and raises Updated once per frame before the
 * base view update runs.
 */
using System;
using Solrivex.BaseViews.Panels.ChiliChase;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.ChiliChase
{
    public class ChiliChasePanel : PanelsChiliChaseChiliChaseViewBase
    {
        /// <summary>
        /// Starting from an empty delegate lets Update raise the event without a null check when
        /// nothing is subscribed.
        /// </summary>
        public event Action Updated = delegate {  };
        
        public ChiliChasePanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Subscribers run before the base update, so each frame they see the panel state from
            // before that frame's base update.
            Updated();
            base.Update(time, transformModel, customModels);
        }
    }
}
