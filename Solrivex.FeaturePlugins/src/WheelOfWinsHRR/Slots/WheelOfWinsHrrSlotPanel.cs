/*
 * Implements the slot-machine side panel. It raises Updated at the start of every frame, draws at
 * order 970 and starts in the arrow-up state. Hide runs its mode change through the game's context
 * marshaller. The Modes node is exposed as the part that can be minimized.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.WheelOfWins.Slots;
using Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Slots {

    public class WheelOfWinsHrrSlotPanel : WheelOfWins_panelLeftViewBase, IWheelOfWinsPanel, IMinimizablePanel
    {
        /// <summary>
        /// Starts as an empty delegate, so Update can raise it without a null check even when
        /// nothing is subscribed.
        /// </summary>
        public event Action Updated = () => { };
        public WheelOfWinsHrrSlotPanel(Node root) : base(root) {}

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Set after base initialization, so this value replaces any draw order the base
            // assigned.
            base.DrawOrder = 970;
            arrowBtn_up2();
        }

        public override void Update(GameTime time, TransformModel transformModel,ModelCollection customModels)
        {
            // Raised before the base update, so subscribers act before this frame's scene update
            // runs.
            Updated();
            base.Update(time, transformModel, customModels);
        }

        public void Hide() {
            // The hide mode is sent with the true argument inside the marshalled action, not on
            // the calling thread.
            ContextMarshaller.Marshal(Game, () => {
                if (Modes.AnyActiveState("default") || Modes.AnyActiveState("maximize")) {
                    Modes_hide_Sync(true);
                } else {
                    Modes_hide_Sync(true);
                }
            });
        }

        public Node MinimizableNode => Modes;
    }
}
