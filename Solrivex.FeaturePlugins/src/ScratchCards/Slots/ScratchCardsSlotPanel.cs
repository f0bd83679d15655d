/*
 * Drives the scratch-card panel over the slot screen: it switches between a minimized and a
 * maximized layout, hides and restores itself around free spins or a bonus, plays per-card, UI and
 * regular display states, and acts as a tooltip view. IsMinimized, set by Minimize and Maximize,
 * decides which transition HideOnFsOrBonus and ShowAfterFsOrBonus play, so those calls expect it
 * to match the layout on screen. The three ChangePanel*State methods only build state names and
 * pass them to ChangePanelState, which sends an event to PanelStates unless the panel already sits
 * in either state for the requested direction.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.TooltipQueue;
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Pulse;
using Pulse.Fsm;

namespace Solrivex.FeaturePlugins.ScratchCards.Slots
{
    public class ScratchCardsSlotPanel : ScratchCard_panelViewBase, ITooltipView
    {
        private readonly IScratchCardsClientEvents _featureClientEvents;
        private readonly IExtendedTooltipQueue _tooltipQueue;

        /// <summary>
        /// True only between HideOnFsOrBonus and ShowAfterFsOrBonus; no other code here changes it.
        /// </summary>
        public bool IsHidden { get; private set; }

        /// <summary>
        /// Starts with an empty handler so Update can raise it without a null check; it fires once
        /// per frame, after the base update.
        /// </summary>
        public event Action OnUpdate = () => { };

        /// <summary>
        /// Written by Minimize and Maximize after their transitions, and read by the hide and show
        /// methods to pick the minimized or maximized variant.
        /// </summary>
        public bool IsMinimized { get; set; }

        public ScratchCardsSlotPanel(Node root,
            IScratchCardsClientEvents featureClientEvents,
            IExtendedTooltipQueue tooltipQueue) : base(root)
        {
            _featureClientEvents = featureClientEvents;
            _tooltipQueue = tooltipQueue;
                DrawOrder = 970;

            // Paired with UnregisterView in OnDeinitialize, so the queue holds this view only
            // while it is initialized.
            _tooltipQueue.RegisterView(this);
        }

        protected override void OnDeinitialize()
        {
            _tooltipQueue.UnregisterView(this);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Touch is switched off on the panel and its arrow button together, so neither reacts
        /// while hidden; IsMinimized is left unchanged so ShowAfterFsOrBonus returns to the same
        /// layout.
        /// </summary>
        public void HideOnFsOrBonus()
        {
            if (IsMinimized)
            {
                Modes_minimize_to_minimize_bonus();
            }
            else
            {
                Modes_minimize_bonus();
            }

            IsHidden = true;
            IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void ShowAfterFsOrBonus()
        {
            if (IsMinimized)
            {
                Modes_minimize_bonus_to_minimize();
            }
            else
            {
                Modes_maximize_bonus();
            }

            IsHidden = false;
            IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        public void Minimize()
        {
            // The collapsed event is reported before the arrow and mode transitions, and the flag
            // is set last; Maximize keeps the same order.
            _featureClientEvents.IndicatorEvent(ScratchCardsPanelEventValue.Collapsed);
            arrowBtn_up2();
            Modes_minimize_Sync();
            IsMinimized = true;
        }

        public void Maximize()
        {
            _featureClientEvents.IndicatorEvent(ScratchCardsPanelEventValue.Expanded);
            arrowBtn_up();
            Modes_maximize_Sync();
            IsMinimized = false;
        }
        

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    
        /// <summary>
        /// State names come from the id: for cardId 3 with isShow true and isStatic false,
        /// "card_3_show" is sent unless the panel is already in "card_3_idle" or "card_3_show".
        /// </summary>
        public void ChangePanelCardState(int cardId, bool isShow, bool isStatic)
        {
            string showStaticState = $"card_{cardId}_idle";
            string showAnimState = $"card_{cardId}_show";
            string hideStaticState = $"card_{cardId}_empty";
            string hideAnimState = $"card_{cardId}_hide";
            ChangePanelState(isShow, isStatic, showStaticState, showAnimState, hideStaticState, hideAnimState);
        }

        /// <summary>
        /// For an animated card-to-card show the event is "ui_card_to_card", and the panel counts
        /// as already shown in "ui_regular_to_card" or "ui_card_to_card"; a static show sends
        /// "ui_card_idle"; hiding sends one state whether static or not.
        /// </summary>
        public void ChangePanelUiState(bool isShow, bool isStatic, bool isCardToCard)
        {
            string showStaticState = isCardToCard && !isStatic ? "ui_regular_to_card" : "ui_card_idle";
            string showAnimState = isCardToCard ? "ui_card_to_card" : "ui_regular_to_card";
            string hideStaticState = "ui_rregular_idle";
            string hideAnimState = "ui_rregular_idle";
            ChangePanelState(isShow, isStatic, showStaticState, showAnimState, hideStaticState, hideAnimState);
        }

        public void ChangePanelRegularState(bool isShow, bool isStatic)
        {
            string showStaticState = "rregular_idle";
            string showAnimState = "rregular_idle";
            string hideStaticState = "regular_empty";
            string hideAnimState = "rregular_hide";
            ChangePanelState(isShow, isStatic, showStaticState, showAnimState, hideStaticState, hideAnimState);
        }
        /// <summary>
        /// Checking both states of the requested direction keeps a running show or hide animation
        /// from restarting and keeps an idle state from being replaced by its own animation; when
        /// the check passes, isStatic picks the idle state or the animated one.
        /// </summary>
        private void ChangePanelState(bool isShow, bool isStatic,
            string showStaticState, string showAnimState,
            string hideStaticState, string hideAnimState)
        {
            if (isShow)
            {
                //if already in one of show state, then do nothing
                if (!PanelStates.StateIn(showStaticState, showAnimState))
                {
                    PanelStates.SendEventIfNeeded(isStatic ? showStaticState : showAnimState);
                }
            }
            else
            {
                //if already in one of hide state, then do nothing
                if (!PanelStates.StateIn(hideStaticState, hideAnimState))
                {
                    PanelStates.SendEventIfNeeded(isStatic ? hideStaticState : hideAnimState);
                }
            }
        }

        /// <summary>
        /// Each read builds a new set; its names match the cases handled in ShowTooltip.
        /// </summary>
        public HashSet<string> TooltipTypes => new HashSet<string>
        {
            "scratch_cards_tooltip_scratch",
            "scratch_cards_tooltip_raise_bet",
            "scratch_cards_tooltip_spin_up",
            "scratch_cards_tooltip_tropical"
        };

        /// <summary>
        /// The type is not used: every type maps to the "hide_Tooltip" state of the tooltip state
        /// machine.
        /// </summary>
        public AbstractState GetHideState(string type)
        {
            string hideTransition = $"hide_Tooltip";
            if (string.IsNullOrEmpty(hideTransition)) 
                return null;
            var hideState = _tooltip.StateMachine.FindStateById(hideTransition);
            return hideState;
        }

        public void ShowTooltip(string type, object tooltipParams)
        {
            // Types other than the four listed fall through with no animation.
            switch (type)
            {
                case "scratch_cards_tooltip_raise_bet":
                    tooltip_show_game_raiseBetTooltip();
                    break;
                case "scratch_cards_tooltip_scratch":
                    tooltip_show_game_scratchTooltip();
                    break;
                case "scratch_cards_tooltip_spin_up":
                    tooltip_show_game_spinUpTooltip();
                    break;
                case "scratch_cards_tooltip_tropical":
                    tooltip_show_game_tropicalTooltip();
                    break;
            }
        }

        public void HideTooltip(string type)
        {
            
        }

        public void AfterHide()
        {
            
        }
    }
}
