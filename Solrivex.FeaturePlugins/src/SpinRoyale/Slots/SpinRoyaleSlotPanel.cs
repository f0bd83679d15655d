/*
 * This panel view makes its state machines show whether something can be collected, and it serves
 * as the tooltip view for the SpinRoyale "you did it" tooltip. ChangeCollectStateStatic jumps
 * straight to end states. ChangeCollectState plays transition events instead, and its task waits
 * only on the main panel transition. Every frame it raises OnUpdate after the base update, so
 * subscribers see this frame's updated state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SpinRoyale.ClientEvents;
using Solrivex.Features.TooltipQueue;
using Pulse;
using Pulse.Scene;
using Pulse.Fsm;

namespace Solrivex.FeaturePlugins.SpinRoyale.Slots
{
    public class SpinRoyaleSlotPanel : BaseViews.SpinRoyale_panel_oldViewBase, ITooltipView
    {
        /// <summary>
        /// It starts as an empty delegate, so the Invoke call in Update needs no null check even
        /// when nothing has subscribed.
        /// </summary>
        public event Action OnUpdate = delegate { };

        public SpinRoyaleSlotPanel(Node root)
            : base(root)
        {
            DrawOrder = 970;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            arrowBtn_up2_Sync(true);
            PanelBtn.IsTouchable = false;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate.Invoke();
        }

        /// <summary>
        /// Both state machines are set to their final states without animation and without
        /// awaiting. Pass true for the collect and button look, or false for the regular and timer
        /// look.
        /// </summary>
        public void ChangeCollectStateStatic(bool isCanBeCollected)
        {
            var timerPanelState = isCanBeCollected ? "panel_btn" : "panel_timer";
            TimerPanelStates.SendEventIfNeeded(timerPanelState);

            var panelState = isCanBeCollected ? "panel_collect" : "panel_regular";
            PanelStates.SendEventIfNeeded(panelState);
        }

        /// <summary>
        /// The timer panel transition is fired and not awaited, so it runs alongside the panel
        /// transition. The returned task completes when the PanelStates transition finishes.
        /// </summary>
        public async Task ChangeCollectState(bool isCanBeCollected)
        {
            var timerPanelState = isCanBeCollected ? "panel_timer_to_btn" : "panel_btn_to_timer";
            TimerPanelStates.SendEventIfNeeded(timerPanelState);

            var panelState = isCanBeCollected ? "panel_regular_to_collect" : "panel_collect_to_regular";
            await PanelStates.SendEventAndWait(panelState);
        }

        /// <summary>
        /// Each access builds a new set holding only the YouDidIt type.
        /// </summary>
        public HashSet<string> TooltipTypes => new HashSet<string>() {SpinRoyaleConstants.TooltipTypes.YouDidIt};

        /// <summary>
        /// Any type other than YouDidIt gets null.
        /// </summary>
        public AbstractState GetHideState(string type)
        {
            switch (type)
            {
                case SpinRoyaleConstants.TooltipTypes.YouDidIt:
                    return TooltipStates.StateMachine.FindStateById("tooltip_left_YouDidItHide");
                default: return null;
            }
        }
        
        public void ShowTooltip(string type, object tooltipParams)
        {
            switch (type)
            {
                // This literal must stay equal to SpinRoyaleConstants.TooltipTypes.YouDidIt, or
                // the tooltip will not show. The same applies to the case in HideTooltip.
                case "spin_royale_you_did_it":
                    tooltipStates_tooltip_left_YouDidItShow();
                    break;
                default:
                    break;
            }
        }

        public void HideTooltip(string type)
        {
            switch (type)
            {
                case "spin_royale_you_did_it":
                    tooltipStates_tooltip_left_YouDidItHide();
                    break;
                default:
                    break;
            }
        }

        public void AfterHide()
        {
        }
    }
}
