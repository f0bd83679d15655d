/*
 * Wraps a Halloween slot-panel view node, drawn at order 970, that hides its button panel with an
 * animation picked by its current state. It re-raises each frame update through OnUpdate and
 * exposes the button panel as the node to minimize. Both events start with empty handlers, so
 * raising them needs no null check.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Solrivex.FeaturePlugins.Halloween.UI;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.Slots
{
    public class HalloweenSlotPanel : HalloweenHlViewBase, IHalloweenPanel, IMinimizablePanel
    {
        public event Action AnimationCompleted = () => { };
        public event Action OnUpdate = () => { };

        public HalloweenSlotPanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }

        public void Hide()
        {
            // Runs on the game context. The maximize hide animation is used in the default or
            // maximize state, and the minimize one otherwise.
            ContextMarshaller.Marshal(Game, () =>
            {
                if (BtnPanel.AnyActiveState("default") || BtnPanel.AnyActiveState("maximize"))
                {
                    btnPanel_hide_anim_maximize_Sync(true);
                }
                else
                {
                    btnPanel_hide_anim_minimize_Sync(true);
                }
            });
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }

        public void chips_collect_anim()
        {
            btnAnim_anim();
        }

        public Node MinimizableNode => BtnPanel;
    }
}
