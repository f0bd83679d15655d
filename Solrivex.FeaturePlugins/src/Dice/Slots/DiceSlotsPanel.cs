/*
 * Provides the dice panel view for slot games, built on the base view's state transitions. Two
 * flags hold its state. IsMinimized, set by Minimize and Maximize, picks which transition
 * HideOnFsOrBonus and ShowAfterFsOrBonus play. IsHidden is what the controller checks before
 * hiding or showing. The view also serves the tooltip queue for four tooltip type strings, mapping
 * each to a show transition, a hide transition and a hide state; other strings get null or no
 * action.
 */
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.UI;
using Solrivex.Features.TooltipQueue;
using Solrivex.Machines.Slots;
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.Dice.Slots
{
    public class DiceSlotsPanel : DicePanelBaseView, ITooltipView
    {
        private readonly IDiceClientEvents _featureClientEvents;

        public bool IsHidden { get; private set; }

        public bool IsMinimized { get; set; }

        /// <summary>
        /// A new set is built on every read. It lists exactly the four types that the switch
        /// statements below handle.
        /// </summary>
        public HashSet<string> TooltipTypes => new HashSet<string>
        {
            "Dice.boosterActiveTooltip",
            "Dice.raiseBetTooltip",
            "Dice.startTooltip",
            "Dice.endSoonTooltip"
        };

        public DiceSlotsPanel(Node root, IDiceClientEvents featureClientEvents) : base(root)
        {
            _featureClientEvents = featureClientEvents;
        }

        /// <summary>
        /// Also turns off touch on the panel and its arrow button, so the panel cannot be toggled
        /// while hidden.
        /// </summary>
        public void HideOnFsOrBonus()
        {
            if (IsMinimized) collapsePanelStates_minimize_to_minimize_bonus();
            else collapsePanelStates_minimize_bonus();
            IsHidden = true;
            IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void ShowAfterFsOrBonus()
        {
            if (IsMinimized) collapsePanelStates_minimize_bonus_to_minimize();
            else collapsePanelStates_maximize_bonus();
            IsHidden = false;
            IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        /// <summary>
        /// Reports the collapse to client events before changing state, then records IsMinimized so
        /// a later hide picks the minimized transition.
        /// </summary>
        public void Minimize()
        {
            _featureClientEvents.IndicatorEvent(DicePanelEventValue.Collapsed);
            arrowBtn_up2();
            collapsePanelStates_minimize_Sync(true);
            IsMinimized = true;
        }

        /// <summary>
        /// Mirrors Minimize: it reports the expansion and clears IsMinimized.
        /// </summary>
        public void Maximize()
        {
            _featureClientEvents.IndicatorEvent(DicePanelEventValue.Expanded);
            arrowBtn_up();
            collapsePanelStates_maximize_Sync(true);
            IsMinimized = false;
        }

        /// <summary>
        /// Finds the matching hide state by id in the tooltip state machine, or returns null for
        /// unknown types.
        /// </summary>
        public AbstractState GetHideState(string type)
        {
            switch (type)
            {
                case "Dice.boosterActiveTooltip":
                    return TooltipStates.StateMachine.FindStateById(HideGameDounbleChargeTooltipState);
                case "Dice.raiseBetTooltip":
                    return TooltipStates.StateMachine.FindStateById(HideGameRaiseBetTooltipState);
                case "Dice.startTooltip":
                    return TooltipStates.StateMachine.FindStateById(HideGameSpinAndWinTooltipState);
                case "Dice.endSoonTooltip":
                    return TooltipStates.StateMachine.FindStateById(HideGameEndingSoonTooltipState);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The booster tooltip unboxes its parameter as an int, which matches the whole minutes the
        /// controller passes. The other types ignore the parameter.
        /// </summary>
        public void ShowTooltip(string type, object tooltipParams)
        {
            switch (type)
            {
                case "Dice.boosterActiveTooltip":
                    tooltipStates_show_game_dounbleChargeTooltip();
                    TooltipTimerText.Text = ((int)tooltipParams).ToString();
                    break;
                case "Dice.raiseBetTooltip":
                    tooltipStates_show_game_raiseBetTooltip();
                    break;
                case "Dice.startTooltip":
                    tooltipStates_show_game_spinAndWinTooltip();
                    break;
                case "Dice.endSoonTooltip":
                    tooltipStates_show_game_endingSoonTooltip();
                    break;
            }
        }

        public void HideTooltip(string type)
        {
            switch (type)
            {
                case "Dice.boosterActiveTooltip":
                    tooltipStates_hide_game_dounbleChargeTooltip();
                    break;
                case "Dice.raiseBetTooltip":
                    tooltipStates_hide_game_raiseBetTooltip();
                    break;
                case "Dice.startTooltip":
                    tooltipStates_hide_game_spinAndWinTooltip();
                    break;
                case "Dice.endSoonTooltip":
                    tooltipStates_hide_game_endingSoonTooltip();
                    break;
            }
        }

        public void AfterHide() { }
    }
}
