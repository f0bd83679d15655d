/*
 * Panel view that implements IMinimizablePanel by exposing its Modes node. Each frame it sends the
 * arrow button's "dis" event before the base update and raises OnUpdate after it, so listeners run
 * once the panel has updated.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Solrivex.Machines.Common;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.Plinko.Slots
{
    public class PlinkoSlotPanel : PlinGo_panelViewBase, IMinimizablePanel
    {
        /// <summary>
        /// Starts with an empty handler, so Update can invoke it without a null check.
        /// </summary>
        public event Action OnUpdate = () => { };
        
        public PlinkoSlotPanel(Node root) : base(root)
        {
            DrawOrder = 971;
        }

        public Node MinimizableNode => Modes;

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            ArrowBtn.SendEventIfNeeded("dis");
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
