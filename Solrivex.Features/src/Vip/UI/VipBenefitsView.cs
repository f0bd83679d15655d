/*
 * Renders the VIP benefits table: nine tier columns whose text nodes show each benefit as a
 * percent, a multiplier or a check glyph, with the player's tier highlighted and scrolled into
 * view. SetBenefits fills every column, then SetCurrentTier sets column states, picks a position
 * state and raises the current column's DrawOrder. Swipes and the prev and next buttons move
 * between position states, and each move reapplies that DrawOrder. The promotion overload adds a
 * tier boost and a countdown that Update refreshes each frame and undoes when it expires.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.Services;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

// ReSharper disable once CheckNamespace
namespace Solrivex.Features.Vip.UI
{
    public class VipBenefitsView : VIPBefefitsTableViewBase
    {
        /// <summary>
        /// Chooses how a benefit's numeric value is turned into text, through the matching Display
        /// method.
        /// </summary>
        public enum FieldDisplayType
        {
            Percent,
            Multiplier,
            Check
        }

        /// <summary>
        /// Maps each benefit to the id of its text node. The ids are taken from column 0 but looked
        /// up in every column, so each column must reuse the same child ids.
        /// </summary>
        private readonly Dictionary<VipBenefit, string> _benefitsMap;

        /// <summary>
        /// Must contain every key in _benefitsMap, or the indexer in SetBenefits throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<VipBenefit, FieldDisplayType> _fieldDisplayTypes = new Dictionary<VipBenefit, FieldDisplayType>
        {
            { VipBenefit.PurchaseBonus, FieldDisplayType.Percent },
            { VipBenefit.DailyBonus, FieldDisplayType.Percent },
            { VipBenefit.Gift, FieldDisplayType.Multiplier },
            { VipBenefit.ProgressiveBonus, FieldDisplayType.Percent },
            { VipBenefit.LoyaltyPoints, FieldDisplayType.Multiplier },
            { VipBenefit.InstallReward, FieldDisplayType.Multiplier },
            { VipBenefit.PrizeBonus, FieldDisplayType.Percent },
            { VipBenefit.LevelUp, FieldDisplayType.Percent },
            { VipBenefit.SpecialEvents, FieldDisplayType.Check },
            { VipBenefit.PersonalHost, FieldDisplayType.Check },
            { VipBenefit.SlotEarlyAccess, FieldDisplayType.Check }
        };

        /// <summary>
        /// Column nodes indexed by tier; tier indexes and benefits.TierCount must stay within 0 to
        /// 8.
        /// </summary>
        private readonly List<Node> _tierColumns;

        /// <summary>
        /// Index of the highlighted column; on the promotion path it already includes the boost.
        /// </summary>
        private int _curTierIndex;

        /// <summary>
        /// Promotion end time; null whenever no countdown is running.
        /// </summary>
        private DateTime? _endTime;
        private VipBenefits _benefits;
        /// <summary>
        /// Boost added on the promotion path and subtracted again when the promotion expires.
        /// </summary>
        private int _tierBoost;

        public VipBenefitsView(Node root) : base(root)
        {
            // This is built in the constructor rather than as a field initializer because it reads
            // instance fields of the base view, and C# field initializers cannot do that.
            _benefitsMap = new Dictionary<VipBenefit, string>
            {
                { VipBenefit.PurchaseBonus, _column_0_statesExtraCoinsText.Id },
                { VipBenefit.DailyBonus, _column_0_statesBonusWheelText.Id },
                { VipBenefit.Gift, _column_0_statesGiftMultiplierText.Id },
                { VipBenefit.ProgressiveBonus, _column_0_statesTreasureVaultText.Id },
                { VipBenefit.LoyaltyPoints, _column_0_statesLoyaltyPointsText.Id },
                { VipBenefit.InstallReward, _column_0_statesFriendsRewardText.Id },
                { VipBenefit.PrizeBonus, _column_0_statesPrizeMultiplierText.Id },
                { VipBenefit.LevelUp, _column_0_statesLevelUpText.Id },
                { VipBenefit.SpecialEvents, _column_0_statesSpecialEventsText.Id },
                { VipBenefit.PersonalHost, _column_0_statesPersonalHostText.Id },
                { VipBenefit.SlotEarlyAccess, _column_0_statesEarlyAccessText.Id }
            };

            _tierColumns = new List<Node>
            {
                _column_0_states,
                _column_1_states,
                _column_2_states,
                _column_3_states,
                _column_4_states,
                _column_5_states,
                _column_6_states,
                _column_7_states,
                _column_8_states
            };

            // Wraps the enter action of each position state so that DrawOrder is reapplied after
            // the state's own action finishes.
            UpdatePositionEnterAction("position_0");
            UpdatePositionEnterAction("position_1");
            UpdatePositionEnterAction("position_2");
            UpdatePositionEnterAction("position_3");
            UpdatePositionEnterAction("position_4");
            UpdatePositionEnterAction("position_5");
            UpdatePositionEnterAction("position_6");

            _touch.TouchEvent += OnTouch;
        }

        /// <summary>
        /// A left swipe moves one position forward and a right swipe one position back; any other
        /// touch event is ignored.
        /// </summary>
        private void OnTouch(Node node, AbstractTouchEvent abstractTouchEvent)
        {
            var swipeEvent = abstractTouchEvent as SwipeEvent;
            if (swipeEvent != null)
            {
                if (swipeEvent.Direction == SwipeDirection.Left)
                {
                    DoScroll(+1);
                }
                else if (swipeEvent.Direction == SwipeDirection.Right)
                {
                    DoScroll(-1);
                }
            }
        }

        private void DoScroll(int direction)
        {
            // Through MarshalAsync, finds the active position state, reads its digit and sends a
            // transition event. For example, an active position_3 with direction +1 sends
            // "position_3_4"; a target outside 0 to 8 sends nothing.
            this.Game.MarshalAsync(() =>
            {
                var activeState = _columns_states.StateMachine.GetFirstActiveState(st => Regex.IsMatch(st.Id, "position_(\\d)"));
                if (activeState != null)
                {
                    var match = Regex.Match(activeState.Id, "position_(\\d)");
                    if (match.Success)
                    {
                        var stIndex = int.Parse(match.Groups[1].Value);
                        var newStIndex = (stIndex + direction);
                        if (newStIndex >= 0 && newStIndex <= 8)
                        {
                            var event_ = string.Format("position_{0}_{1}", stIndex, newStIndex);
                            _columns_states.SendEvent(event_);
                        }
                    }
                }

                // DrawOrder is reapplied even when no event was sent.
                UpdateDrawOrder(_curTierIndex);
            });
        }

        private void UpdatePositionEnterAction(string stateName)
        {
            // The cast requires the existing enter action to be an AbstractIntervalAction. The new
            // sequence runs that action first, then UpdateDrawOrder.
            var position0 = _columns_states.StateMachine.GetChildState(stateName);
            var enterAction = position0.EnterAction;
            position0.EnterAction = new SequenceIntervalAction((AbstractIntervalAction)enterAction,
                new FuncIntervalAction(() => UpdateDrawOrder(_curTierIndex), true));
        }

        /// <summary>
        /// Stores the tier, then resets each column to "default" and moves it to "golden_tier_i"
        /// for the chosen tier or "tier_i" for the others.
        /// </summary>
        void SetCurrentTier(int tierIndex)
        {
            _curTierIndex = tierIndex;

            this.Game.Marshal(() =>
            {
                for (var i = 0; i < _tierColumns.Count; i++)
                {
                    _tierColumns[i].SendEvent("default");
                    string newStateName;
                    if (tierIndex == i)
                        newStateName = "golden_tier_" + i;
                    else
                        newStateName = "tier_" + i;

                    _tierColumns[i].SendEventIfNeeded(newStateName);
                }

                // Tiers 1 to 6 select the matching position state and tiers 7 and 8 both select
                // position_6, so tier 8 gives position_6. Tier 0 sends no position event.
                if (tierIndex >= 1 && tierIndex < _tierColumns.Count - 2)
                {
                    _columns_states.SendEventIfNeeded("position_" + tierIndex);
                }
                else if (tierIndex >= _tierColumns.Count - 2)
                {
                    _columns_states.SendEventIfNeeded("position_6");
                }
                UpdateDrawOrder(tierIndex);
            });

        }

        void UpdateDrawOrder(int tierIndex)
        {
            // Only the given column is raised; other columns keep whatever DrawOrder they already
            // have.
            _tierColumns[tierIndex].DrawOrder = 100;
        }

        /// <summary>
        /// Reapplies the current column's DrawOrder after the base handling of the arrow button.
        /// </summary>
        protected override void OnPrevBtnClicked()
        {
            base.OnPrevBtnClicked();
            UpdateDrawOrder(_curTierIndex);
        }

        protected override void OnNextBtnClicked()
        {
            base.OnNextBtnClicked();
            UpdateDrawOrder(_curTierIndex);
        }

        /// <summary>
        /// Inside Game.Marshal, writes every benefit text for columns 0 to TierCount - 1, then
        /// highlights curTier. Enum values missing from _benefitsMap are skipped.
        /// </summary>
        public void SetBenefits(VipBenefits benefits, int curTier)
        {
            _benefits = benefits;
            this.Game.Marshal(() =>
            {
            for (int tierIndex = 0; tierIndex < benefits.TierCount; tierIndex++)
            {
                foreach (VipBenefit benefit in Enum.GetValues(typeof(VipBenefit)))
                {
                    if (!_benefitsMap.ContainsKey(benefit)) continue;
                    var rendererId = _benefitsMap[benefit];

                    var value = benefits.GetBenefit(benefit, tierIndex);

                    var textRenderer = _tierColumns[tierIndex].FindById<TextRendererNode>(rendererId);

                    switch (_fieldDisplayTypes[benefit])
                    {
                        case FieldDisplayType.Percent:
                            DisplayPercent(textRenderer, value);
                            break;
                        case FieldDisplayType.Multiplier:
                            DisplayMultiplier(textRenderer, value);
                            break;
                        case FieldDisplayType.Check:
                            DisplayCheck(textRenderer, value);
                            break;
                    }
                }
            }

            SetCurrentTier(curTier);
            });
        }

        /// <summary>
        /// Values 0, 1 and 2, each within 1e-7, map to three different glyph strings; any other
        /// value leaves the text as it was.
        /// </summary>
        public static void DisplayCheck(TextRendererNode textRendererNode, double value)
        {
            if (Math.Abs(value) < 0.0000001)
            {
                textRendererNode.Text = "^";
            }
            else if (Math.Abs(value - 1) < 0.0000001)
            {
                textRendererNode.Text = "@";
            }
            else if (Math.Abs(value - 2) < 0.0000001)
            {
                textRendererNode.Text = "*";
            }
        }

        public static void DisplayPercent(TextRendererNode textRendererNode, double value)
        {
            // Only a positive increment is shown, as "+", then NumberFormatter.Format(increment,
            // 2), then "%". Zero or a negative increment shows the same glyph as a check value of
            // 0.
            double increment = value.GetPercentIncrement();

            if (increment > 0)
            {
                textRendererNode.Text = "+" + NumberFormatter.Format(increment, 2) + "%";
            }
            else
            {
                textRendererNode.Text = "^";
            }
        }

        public static void DisplayMultiplier(TextRendererNode textRendererNode, double value)
        {
            textRendererNode.Text = NumberFormatter.Format(value, 2);
        }

        /// <summary>
        /// Hides the tooltip when it is not already in its "hide" state, and returns the flag set
        /// inside the marshalled callback. VipBenefitsOperation uses that flag to decide whether
        /// back also closes the popup.
        /// </summary>
        public bool TryCloseInfoTip()
        {
            bool isClosed = false;
            Game.Marshal(() =>
            {
                if (!_toolTipStates.StateMachine.AnyActiveState(st => st.Id == "hide"))
                {
                    _toolTipStates.StateMachine.ActivateState("hide");
                    isClosed = true;
                }
            });
            return isClosed;
        }

        /// <summary>
        /// Highlights curTier plus tierBoost, so tier 2 with boost 1 highlights column 3. It then
        /// sends "promo_Show" to that column's PromoTierStates_3 node and starts the countdown to
        /// endTime.
        /// </summary>
        public void SetBenefits(VipBenefits benefits, int curTier, int tierBoost, DateTime endTime)
        {
            _tierBoost = tierBoost;
            _endTime = endTime;
            var tier = curTier + tierBoost;
            SetBenefits(benefits, tier);

            this.Game.Marshal(() =>
            {
                // Reads _curTierIndex, which SetCurrentTier set during the SetBenefits call above,
                // and builds the node id from the boosted tier.
                var promoTierStates = _tierColumns[_curTierIndex].FindById("PromoTierStates_" + tier);
                promoTierStates.SendEvent("promo_Show");
            });
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // endTime is treated as local time here because it is subtracted from DateTime.Now.
            if (_endTime != null)
            {
                var timeLeft = _endTime.Value - DateTime.Now;
                if (timeLeft.TotalMilliseconds < 0)
                {
                    // At expiry, _endTime is cleared first so this branch runs once. Every
                    // PromoTierStates_ node in the boosted column is hidden, then the table is
                    // redrawn without the boost, so column 3 with boost 1 goes back to tier 2.
                    _endTime = null;
                    _tierColumns[_curTierIndex].Traverse(node =>
                    {
                        if (node.Id != null && node.Id.StartsWith("PromoTierStates_"))
                        {
                            node.SendEvent("promo_hide");
                        }
                    });

                    SetBenefits(_benefits, _curTierIndex - _tierBoost);
                }
                else
                {
                    // Hours are whole total hours, so 26 h 5 min 9 s shows as "26:05:09".
                    var timerStr = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)timeLeft.TotalHours, timeLeft.Minutes, timeLeft.Seconds);
                    _tierColumns[_curTierIndex].FindById("PromoTierStates_" + _curTierIndex).FindById<TextRendererNode>("TimerText").Text = timerStr;
                }

            }

            base.Update(time, transformModel, customModels);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Unsubscribes the swipe handler that the constructor added.
            _touch.TouchEvent -= OnTouch;
        }
    }
}
