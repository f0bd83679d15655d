/*
 * Implements ITooltipView for this tournaments slots panel using five tooltip type strings.
 * TooltipTypes lists the strings, ShowTooltip and HideTooltip send each one to its own show or
 * hide call, and GetHideState returns the matching hide state, looked up by id in
 * TooltipStates.StateMachine. The same five strings appear in the set and in all three switches,
 * so adding or renaming a type means editing all four together.
 */
using System.Collections.Generic;
using Pulse.Scene;
using MetroLog;
using Pulse;
using Pulse.Fsm;
using Solrivex.Common;
using Solrivex.Features.TooltipQueue;
using Solrivex.BaseViews;
using Solrivex.Network;
using Solrivex.FeaturePlugins.Tournaments.UI;
using Autofac;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.Tournaments.Slots
{
    public class TournamentsSlotsPanel : TournamentsPanelBaseView, ITooltipView
    {
        #region ITooltipView Interface Properties
        /// <summary>
        /// Builds a new set on every read, so changing the returned set never affects this panel.
        /// </summary>
        public HashSet<string> TooltipTypes
        {
            get
            {
                return new HashSet<string>()
                {
                    "tournaments_last_hour",
                    "tournaments_leading",
                    "tournaments_live",
                    "tournaments_play_slot",
                    "tournaments_reward"
                };
            }
        }
        #endregion

        /// <summary>
        /// Passes the scene root to the base view and sets up nothing else here.
        /// </summary>
        public TournamentsSlotsPanel(Node root) : base(root)
        {
        }

        #region ITooltipView Interface Methods
        /// <summary>
        /// Looks up the state id built from the type's short name plus Hide, for example
        /// tournaments_leading gives tooltip_leadingHide; any type outside the five returns null.
        /// </summary>
        public Pulse.Fsm.AbstractState GetHideState(string type)
        {
            switch (type)
            {
                case "tournaments_last_hour":
                    return TooltipStates.StateMachine.FindStateById("tooltip_lastHourHide");
                case "tournaments_leading":
                    return TooltipStates.StateMachine.FindStateById("tooltip_leadingHide");
                case "tournaments_live":
                    return TooltipStates.StateMachine.FindStateById("tooltip_liveHide");
                case "tournaments_play_slot":
                    return TooltipStates.StateMachine.FindStateById("tooltip_playSlotHide");
                case "tournaments_reward":
                    return TooltipStates.StateMachine.FindStateById("tooltip_rewardHide");
                default:
                    return null;
            }
        }

        /// <summary>
        /// tooltipParams is ignored for every type, and an unlisted type does nothing, with no
        /// error.
        /// </summary>
        public void ShowTooltip(string type, object tooltipParams)
        {
            switch (type)
            {
                case "tournaments_last_hour":
                    tooltipStates_tooltip_lastHourShow();
                    break;
                case "tournaments_leading":
                    tooltipStates_tooltip_leadingShow();
                    break;
                case "tournaments_live":
                    tooltipStates_tooltip_liveShow();
                    break;
                case "tournaments_play_slot":
                    tooltipStates_tooltip_playSlotShow();
                    break;
                case "tournaments_reward":
                    tooltipStates_tooltip_rewardShow();
                    break;
            }
        }

        /// <summary>
        /// Mirrors ShowTooltip case for case; an unlisted type is silently ignored.
        /// </summary>
        public void HideTooltip(string type)
        {
            switch (type)
            {
                case "tournaments_last_hour":
                    tooltipStates_tooltip_lastHourHide();
                    break;
                case "tournaments_leading":
                    tooltipStates_tooltip_leadingHide();
                    break;
                case "tournaments_live":
                    tooltipStates_tooltip_liveHide();
                    break;
                case "tournaments_play_slot":
                    tooltipStates_tooltip_playSlotHide();
                    break;
                case "tournaments_reward":
                    tooltipStates_tooltip_rewardHide();
                    break;
            }
        }

        /// <summary>
        /// Does nothing for this panel.
        /// </summary>
        public void AfterHide()
        {
        }
        #endregion
    }
}
