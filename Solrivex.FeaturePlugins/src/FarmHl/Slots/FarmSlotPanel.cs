/*
 * Scene panel for the farm slot that draws at a fixed order, re-raises every frame update as the
 * OnUpdate event, and offers its button panel node as the part that can be minimized.
 */
namespace Solrivex.FeaturePlugins.FarmHl.Slots
{
    using System;
    using Solrivex.FeaturePlugins.FarmHl.BaseViews;
    using Solrivex.FeaturePlugins.FarmHl.UI;
    using Solrivex.Machines.Common;
    using Pulse;
    using Pulse.Scene;

    public class FarmSlotPanel : FarmHL_panelViewBase, IFarmPanel, IMinimizablePanel
    {
        /// <summary>
        /// Starts with an empty handler, so Update can raise it without a null check.
        /// </summary>
        public event Action OnUpdate = () => { };

        public FarmSlotPanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }

        public Node MinimizableNode { get { return BtnPanel; } }


        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Raised after the base update, so handlers see the state of this frame.
            OnUpdate();
        }
    }
}
