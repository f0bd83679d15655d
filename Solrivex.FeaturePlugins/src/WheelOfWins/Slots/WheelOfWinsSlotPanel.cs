/*
 * The panel shown for the feature on the slot screen. On initialize it sets a fixed draw order and
 * the arrow button state. It raises Updated on every frame. Hide hides its Modes node, and that
 * same node is the one it hands out for minimizing.
 */
using System;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Common.Flows;
using Solrivex.Features.IndicatorsPositions.Services;

namespace Solrivex.FeaturePlugins.WheelOfWins.Slots
{
    public class WheelOfWinsSlotPanel : WheelOfWins_panelViewBase, IWheelOfWinsPanel, IMinimizablePanel
    {
        /// <summary>
        /// The event starts with an empty delegate, so Update can call Invoke without a null check.
        /// `new` hides any Updated event that the base view declares.
        /// </summary>
        public new event Action Updated = () => { };

        public WheelOfWinsSlotPanel(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The base view is initialized first, and the draw order is set after it.
            DrawOrder = 970;

            arrowBtn_up2();
        }

        public Node ContestController { get; }

        public void contestController_show_indicator_contests()
        {
        }

        public void contestController_hide_indicator_contests()
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Subscribers are notified before the base view runs its own update for the frame.
            Updated.Invoke();
            base.Update(time, transformModel, customModels);
        }

        public void Hide()
        {
            // The state change is wrapped in Game.Marshal instead of running directly on the
            // thread that calls Hide.
            Game.Marshal(() =>
            {
                if (Modes.AnyActiveState("default") ||
                    Modes.AnyActiveState("maximize"))
                {
                    Modes_hide_Sync(true);
                }
                else
                {
                    Modes_hide_Sync(true);
                }
            });
        }

        /// <summary>
        /// Minimizing works on the same Modes node that Hide acts on.
        /// </summary>
        public Node MinimizableNode => Modes;
    }
}
