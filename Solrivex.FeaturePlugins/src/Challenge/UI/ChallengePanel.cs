/*
 * Drives the challenge panel view through two state machines, one for modes and one for the
 * indicator, and displays its tooltips. The constructor registers the panel with the tooltip
 * queue, and OnDeinitialize unregisters it. The Show*Tooltip methods send a tooltip type, the
 * duration and an optional string to the queue, and the ShowTooltip, HideTooltip and GetHideState
 * callbacks map each type back to its tooltip state. IsActive records whether the panel was last
 * disabled or activated, and it selects the "_dis" variants of the show and hide transitions.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.TooltipQueue;
using Solrivex.Features.Challenges.BaseViews;

using libs = System.Collections.Generic;
using Pulse;
using Pulse.Fsm;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.Challenge.UI
{
    public class ChallengePanel : Challenge_panelViewBase, ITooltipView
    {
        private readonly IExtendedTooltipQueue _tooltipShower;
        private readonly float _tooltipDuration;
        public ChallengePanel(Pulse.Scene.Node root, IExtendedTooltipQueue tooltipShower, IClientProperties clientProperties) : base(root)
        {
            _tooltipShower = tooltipShower;
            IsActive = true;
            // These are the tooltip types the panel accepts. Each one has a case in ShowTooltip,
            // HideTooltip and GetHideState, so a new type needs all three, or it is ignored and
            // GetHideState returns null.
            TooltipTypes = new libs.HashSet<string>() {
                "challenge_tooltip_new",
                "challenge_tooltip_wrongSlot", "challenge_tooltip_lessBet",
                "challenge_tooltip_text", "challenge_tooltip_almosDone",
                "challenge_tooltip_endOne", "challenge_tooltip_endMany"
            };
            // Holds only the wrong-slot and low-bet tooltips, which HideDisableTooltip clears as a
            // group.
            _disablePannelTooltips = new libs.HashSet<string>() { "challenge_tooltip_wrongSlot", "challenge_tooltip_lessBet" };
            // Falls back to 3000 when the property is missing, and every Show*Tooltip call reuses
            // this value.
            _tooltipDuration = clientProperties.Get("features.challenges.nextTaskTooltipShowDuration", 3000);

            // The view registers itself during construction, so OnDeinitialize must unregister it
            // to keep the queue from holding a dead view.
            _tooltipShower.RegisterView(this);
        }

        protected override void OnDeinitialize()
        {
            _tooltipShower.UnregisterView(this);
            base.OnDeinitialize();
        }

        public bool IsActive { get; private set; }
        public libs.HashSet<string> TooltipTypes { get; }
        public bool IsChallengeEmpty => Modes.StateMachine.AnyActiveState("modes_empty");
        public bool IsChallengeWinCollapsed => IndicatorStates.StateMachine.AnyActiveState("indicator_hideCollect");
        public bool IsChallengeSimpleExpanded => Modes.StateMachine.AnyActiveState("modes_active");

        /// <summary>
        /// True when the panel is empty and active, or when it is in the hide mode whether or not
        /// it is active.
        /// </summary>
        public bool IsChallengeSimpleCollapsed => Modes.StateMachine.AnyActiveState("modes_empty") && IsActive
                    || Modes.StateMachine.AnyActiveState("modes_hide");

        public bool IsChallengeWinExpanded => IndicatorStates.StateMachine.AnyActiveState("indicator_staticCollect")
                    || IndicatorStates.StateMachine.AnyActiveState("indicator_showCollect");

        public void ShowPanelAnimSync(bool marshal = true)
        {
            // After DisablePanel, IsActive is false, so the panel reappears through the
            // disabled-style transition.
            if (IsActive)
                Modes_modes_showAfterHide_Sync(marshal);
            else
                Modes_modes_showAfterHide_dis_Sync(marshal);
        }

        private readonly libs.HashSet<string> _disablePannelTooltips;

        public void ShowWrongSlotTooltip(string machineName)
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_wrongSlot", _tooltipDuration, "Play " + machineName + " to complete the challenge!");
        }

        public void ShowEndOneMinuteTooltip()
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_endOne", _tooltipDuration);
        }

        public void ShowEndMinutesTooltip(int minutes)
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_endMany", _tooltipDuration, minutes.ToString());
        }

        public void ShowNewChallengeTooltip()
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_new", _tooltipDuration);
        }

        public void ShowTextTooltip(string text)
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_text", _tooltipDuration, text);
        }

        public void ShowLessBetTooltip()
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_lessBet", _tooltipDuration, "Raise your bet to play the Challenge");
        }

        public void ShowAlmostDoneTooltip()
        {
            _tooltipShower.ShowTooltip("challenge_tooltip_almosDone", _tooltipDuration);
        }

        public void HideDisableTooltip()
        {
            _tooltipShower.HideTooltips(_disablePannelTooltips);
        }

        public void DisablePanel()
        {
            // The flag is cleared before the transitions so later ShowPanelAnimSync and
            // HidePanelSync calls choose the "_dis" variants.
            IsActive = false;
            Modes_modes_dis();
            indicatorStates_indicator_static();
        }

        public void ActivatePanelSync(bool marshal = true)
        {
            IsActive = true;
            Modes_modes_active_Sync(marshal);
            // An expanded win indicator is collapsed through hideCollect, and any other indicator
            // state goes straight to idle.
            if (IsChallengeWinExpanded)
            {
                indicatorStates_indicator_hideCollect_Sync(marshal);
            }
            else
            {
                indicatorStates_indicator_idle_Sync(marshal);
            }
        }

        public void ActivatePanelAnim()
        {
            IsActive = true;
            Modes_modes_active();
            if (IsChallengeWinExpanded)
            {
                indicatorStates_indicator_hideCollect();
            }
            else
            {
                indicatorStates_indicator_idle();
            }
        }

        public void HidePanelSync(bool marshal = true)
        {
            if (IsActive)
                Modes_modes_hide_Sync(marshal);
            else
                Modes_modes_hide_dis_Sync(marshal);
        }

        public void EmptyPanelSync(bool marshal = true)
        {
            Modes_modes_empty_Sync(marshal);
        }

        public void SetChallengeGoalText(string text)
        {
            ChallengeGoal.Text = text;
        }

        public void SetChallengeGoalDescText(string text)
        {
            ChallengeDescription.Text = text;
        }

        public void SetProgress(float percent)
        {
            ChallengeProgress.Numeric.SetValues(0, percent, 1);
        }

        public void ShowWinAnimationStateSync(bool marshal = true)
        {
            indicatorStates_indicator_showCollect_Sync(marshal);
        }

        public void ShowWinStateSync(bool marshal = true)
        {
            indicatorStates_indicator_staticCollect_Sync(marshal);
        }

        /// <summary>
        /// Makes the same indicator choice as ActivatePanelAnim, but leaves IsActive and the mode
        /// state unchanged.
        /// </summary>
        public void IdleWinAnimationState()
        {
            if (IsChallengeWinExpanded)
            {
                indicatorStates_indicator_hideCollect();
            }
            else
            {
                indicatorStates_indicator_idle();
            }
        }

        public void HideTooltip(string tooltipType)
        {
            switch (tooltipType)
            {
                case "challenge_tooltip_new":
                    tooltip_tooltip_newChallengeHide();
                    break;
                case "challenge_tooltip_wrongSlot":
                    tooltip_tooltip_slotHide();
                    break;
                // The low-bet and text tooltips share the multiline state, so hiding either one
                // hides whichever of them is showing.
                case "challenge_tooltip_lessBet":
                case "challenge_tooltip_text":
                    tooltip_tooltip_multilineHide();
                    break;
                case "challenge_tooltip_almosDone":
                    tooltip_tooltip_soCloseHide();
                    break;
                case "challenge_tooltip_endOne":
                    tooltip_tooltip_challengeEndMinHide();
                    break;
                case "challenge_tooltip_endMany":
                    tooltip_tooltip_challengeEndMinsHide();
                    break;
            }
        }

        /// <summary>
        /// Does nothing after a hide.
        /// </summary>
        public void AfterHide() { }

        public void ShowTooltip(string tooltipType, object tooltipParams)
        {
            switch (tooltipType)
            {
                case "challenge_tooltip_new":
                    tooltip_tooltip_newChallengeShow();
                    break;
                case "challenge_tooltip_wrongSlot":
                    // A params value that is not a string sets the text to null.
                    // ShowWrongSlotTooltip builds its message from the machine name.
                    ContestText.Text = tooltipParams as string;
                    tooltip_tooltip_slotShow();
                    break;
                case "challenge_tooltip_lessBet":
                case "challenge_tooltip_text":
                    // Both multiline types write into ContestText, which the wrong-slot tooltip
                    // also uses, so whichever is shown last sets the text.
                    ContestText.Text = tooltipParams as string;
                    tooltip_tooltip_multilineShow();
                    break;
                case "challenge_tooltip_almosDone":
                    tooltip_tooltip_soCloseShow();
                    break;
                case "challenge_tooltip_endOne":
                    tooltip_tooltip_challengeEndMinShow();
                    break;
                case "challenge_tooltip_endMany":
                    // ShowEndMinutesTooltip sends the minute count as a string. For example, 5
                    // becomes "5" in TooltipTimer.
                    TooltipTimer.Text = tooltipParams as string;
                    tooltip_tooltip_challengeEndMinsShow();
                    break;
            }
        }

        public AbstractState GetHideState(string tooltipType)
        {
            // An unknown type leaves stateId empty, and the early return then gives null instead
            // of searching for a state.
            var stateId = "";
            switch (tooltipType)
            {
                case "challenge_tooltip_new":
                    stateId = "tooltip_newChallengeHide";
                    break;
                case "challenge_tooltip_wrongSlot":
                    stateId = "tooltip_slotHide";
                    break;
                case "challenge_tooltip_lessBet":
                case "challenge_tooltip_text":
                    stateId = "tooltip_multilineHide";
                    break;
                case "challenge_tooltip_almosDone":
                    stateId = "tooltip_soCloseHide";
                    break;
                case "challenge_tooltip_endOne":
                    stateId = "tooltip_challengeEndMinHide";
                    break;
                case "challenge_tooltip_endMany":
                    stateId = "tooltip_challengeEndMinsHide";
                    break;
            }
            if (stateId.Length == 0) return null;
            return _tooltip.StateMachine.FindStateById(stateId);
        }
    }
}
