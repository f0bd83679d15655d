/*
 * Drives a collapsible Pirates panel. Each frame, Update runs the base view and then raises
 * OnUpdate. Maximize and Minimize report the change through the client events, switch the view's
 * modes and arrow button, and keep IsMinimized and the feature button's touchability in step.
 */
using System;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.Slots
{
    public class PiratesSlotPanel : RedBeardTreasure_panelViewBase, IPiratesPanel
    {
        private readonly IPiratesClientEvents _piratesClientEvents;

        /// <summary>
        /// Starts with an empty handler so Update can raise it without a null check.
        /// </summary>
        public event Action OnUpdate = () => { };
        public bool IsMinimized { get; private set; }
        
        public PiratesSlotPanel(Node root, IPiratesClientEvents piratesClientEvents) : base(root)
        {
            _piratesClientEvents = piratesClientEvents;
            DrawOrder = 970;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }

        public void Maximize()
        {
            _piratesClientEvents.IndicatorEvent(PiratesPanelEventValue.Expanded);
            Modes_maximize();
            arrowBtn_up2();
            IsMinimized = false;
            FeatureBtn.IsTouchable = true;
        }
        
        public void Minimize()
        {
            _piratesClientEvents.IndicatorEvent(PiratesPanelEventValue.Collapsed);
            Modes_minimize();
            arrowBtn_up();
            IsMinimized = true;
            // While minimized, the feature button ignores touches; Maximize turns them back on.
            FeatureBtn.IsTouchable = false;
        }
    }
}
