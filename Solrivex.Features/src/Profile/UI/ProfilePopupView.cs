/*
 * Fills the profile popup: name and level, avatar, VIP points progress, edit-profile texts, and a
 * nine-column tier table driven through scene state machines. SetBenefits writes every column's
 * benefit texts. SetCurrentTier then marshals events that set the current and next tier badges,
 * highlight the current column and move the column strip. A promotion boost raises the shown tier.
 * Each frame, Update counts down to _endTime; on expiry it runs the end callback, hides the
 * column's promo states and redraws at the unboosted tier. Position state entries, swipes and
 * prev/next buttons all bring the current column to the front.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.UserService.Dto;
using MetroLog;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Input;
using Pulse.MVC;
using Pulse.Scene;
using Pulse;

namespace Solrivex.Features.Profile.UI
{
    public class ProfilePopupView : PopupsProfileProfileViewBase
    {
        private readonly IVipManager _vipManager;
        /// <summary>
        /// Deadline of an active tier promotion; it is null when no countdown runs.
        /// </summary>
        private DateTime? _endTime;
        private Action _endAction;
        /// <summary>
        /// Maps each shown benefit to the id of its text node; the ids are read from column 0 and
        /// looked up by id in every column.
        /// </summary>
        private readonly Dictionary<VipBenefit, string> _benefitsMap;
        /// <summary>
        /// Display format for each benefit. It includes InstallReward, which has no text node in
        /// _benefitsMap and so is never written.
        /// </summary>
        private readonly Dictionary<VipBenefit, FieldDisplayType> _fieldDisplayTypes;
        /// <summary>
        /// Tier columns in tier order, so index i holds tier i and tier indices are bounded by
        /// these nine entries.
        /// </summary>
        private readonly List<Node> _tierColumns;
        private int _curTierIndex;
        private VipBenefits _benefits;
        /// <summary>
        /// Number of tiers the promotion adds; it is subtracted again when the promotion ends.
        /// </summary>
        private int _tierBoost;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ProfilePopupView");

        public Size AvatarSize
        {
            get { return _avatar.BoundingRect.Size; }
        }

        public ProfilePopupView(Node root, IVipManager vipManager)
            : base(root)
        {
            _vipManager = vipManager;

            _benefitsMap = new Dictionary<VipBenefit, string>
            {
                {VipBenefit.PurchaseBonus, _column_0_statesExtraCoinsText.Id},
                {VipBenefit.DailyBonus, _column_0_statesBonusWheelText.Id},
                {VipBenefit.Gift, _column_0_statesGiftMultiplierText.Id},
                {VipBenefit.ProgressiveBonus, _column_0_statesTreasureVaultText.Id},
                {VipBenefit.LoyaltyPoints, _column_0_statesLoyaltyPointsText.Id},
                {VipBenefit.PrizeBonus, _column_0_statesPrizeMultiplierText.Id},
                {VipBenefit.LevelUp, _column_0_statesLevelUpText.Id},
                {VipBenefit.SpecialEvents, _column_0_statesSpecialEventsText.Id},
                {VipBenefit.PersonalHost, _column_0_statesPersonalHostText.Id},
                {VipBenefit.WeeklySpecials, _column_0_statesWeeklySpecialsText.Id}
            };

            _fieldDisplayTypes = new Dictionary<VipBenefit, FieldDisplayType>()
            {
                {VipBenefit.PurchaseBonus, FieldDisplayType.Percent},
                {VipBenefit.DailyBonus, FieldDisplayType.Percent},
                {VipBenefit.Gift, FieldDisplayType.Multiplier},
                {VipBenefit.ProgressiveBonus, FieldDisplayType.Percent},
                {VipBenefit.LoyaltyPoints, FieldDisplayType.Multiplier},
                {VipBenefit.InstallReward, FieldDisplayType.Multiplier},
                {VipBenefit.PrizeBonus, FieldDisplayType.Percent},
                {VipBenefit.LevelUp, FieldDisplayType.Percent},
                {VipBenefit.SpecialEvents, FieldDisplayType.Check},
                {VipBenefit.PersonalHost,FieldDisplayType.Check},
                {VipBenefit.WeeklySpecials, FieldDisplayType.Check},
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
                _column_8_states,
            };

            // Wraps the enter action of each column position state so the current column is
            // brought forward after every move to positions 0 to 6.
            UpdatePositionEnterAction("position_0");
            UpdatePositionEnterAction("position_1");
            UpdatePositionEnterAction("position_2");
            UpdatePositionEnterAction("position_3");
            UpdatePositionEnterAction("position_4");
            UpdatePositionEnterAction("position_5");
            UpdatePositionEnterAction("position_6");
        }

        public void SetCurrentTier(int tierIndex, bool isPromo)
        {
            // Stored before the marshalled block so that Update, DoScroll and the draw-order hooks
            // see the new tier at once.
            _curTierIndex = tierIndex;
            Game.Marshal(() =>
            {
                Log.Info("Set current tier {0}", tierIndex);

                _currentTier.SendEventIfNeeded("tier_" + tierIndex);

                var isVip = _vipManager.GetIsVipTier(tierIndex);
                CurrentTierVIPtierStates.SendEventIfNeeded(isVip ? "on" : "off");

                var nextTierIndex = tierIndex + 1;

                _nextTier.SendEventIfNeeded("tier_" + nextTierIndex);

                var nextIsVip = _vipManager.GetIsVipTier(nextTierIndex);
                NextTierVIPtierStates.SendEventIfNeeded(nextIsVip ? "on" : "off");

                for (var i = 0; i < _tierColumns.Count; ++i)
                {
                    var tierColumn = _tierColumns[i];
                    // Each column is reset to its default state before its tier, promo and VIP
                    // states are applied.
                    tierColumn.SendEvent("default");

                    var state = tierIndex == i ? "golden_tier_" + i : "tier_" + i;
                    tierColumn.SendEventIfNeeded(state);

                    var tierUpState = tierIndex == i && isPromo ? "tierUp_on" : "tierUp_off";
                    tierColumn.FindById("tierUpStates").SendEventIfNeeded(tierUpState);

                    var tierVipState = tierColumn.FindById("VIPtierStates");
                    var isTierVip = _vipManager.GetIsVipTier(i);
                    tierVipState.SendEventIfNeeded(isTierVip ? "on" : "off");
                }

                // The strip position follows the tier for tiers 1 to 6 (Count - 2 = 7 is
                // excluded). Tiers 7 and 8 pin it at position_6, and tier 0 sends no position
                // event.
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

        public void SetPromotionTier(int tierIndex, DateTime endTime, Action endAction)
        {
            // Only the next-tier badge changes here; the countdown shown by Update depends on
            // _endTime, which is set before marshalling.
            _endTime = endTime;
            _endAction = endAction;
            Game.Marshal(() =>
            {
                Log.Info("Set current tier {0}", tierIndex);

                _nextTier.SendEventIfNeeded("tier_" + tierIndex);
                var isVip = _vipManager.GetIsVipTier(tierIndex);
                NextTierVIPtierStates.SendEventIfNeeded(isVip ? "on" : "off");
            });
        }

        public void SetPoints(double points, UserTierPointsRangeDTO curTierPoints, UserTierPointsRangeDTO nextTierPoints)
        {
            // Progress runs toward the next tier's start, or toward the current tier's end when
            // there is no next tier; a missing value counts as 0. For example, 250 points with a
            // next start of 1000 gives 0.25, the text 25 and 250/1000.
            var end = nextTierPoints != null ? nextTierPoints.Start.GetValueOrDefault() : curTierPoints.End.GetValueOrDefault();
            var value = points / end;
            VipPercent.Text = NumberFormatter.Format(Math.Floor(value * 100));
            VipProgressBar.Numeric.Value = (float)value;
            LoyaltyPtsVipText.Text = NumberFormatter.Format(points) + "/" + NumberFormatter.Format(end);
        }

        public void SetUser(string name, UserDTO info)
        {
            _userName.Text = name;
            SetLevel(info.Level);
        }

        private void SetLevel(int value)
        {
            _level.Text = NumberFormatter.Format(value);
        }

        public void SetAvatar(Node avatar, bool isVip)
        {
            // Inside the marshalled call the avatar is attached only if it has no parent yet, so a
            // node already placed elsewhere is left alone. The VIP icon state below is set without
            // marshalling.
            Game.MarshalAsync(() =>
            {
                if (avatar != null && avatar.Parent == null)
                {
                    _avatar.RemoveAllChildren();
                    _avatar.AddChild(avatar);
                }

            });

            if (isVip)
                VipIconStates_on();
            else
                VipIconStates_off();
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            if (_endTime != null)
            {
                var diff = _endTime.Value - DateTime.Now;
                if (diff.TotalMilliseconds < 0)
                {
                    // Clearing the deadline first makes the expiry branch run only once.
                    _endTime = null;
                    _endAction?.Invoke();

                    _tierColumns[_curTierIndex].Traverse<Node>(node =>
                    {
                        if (node.Id?.StartsWith("PromoTierStates_") == true)
                            node.SendEvent("promo_hide");
                    });
                    // Redraws benefits at the unboosted tier with the promo flag off, using the
                    // benefits stored by an earlier SetBenefits call.
                    SetBenefits(_benefits, _curTierIndex - _tierBoost, false);
                }
                else
                {
                    // Total hours can go past 24: 1 day, 3 hours and 5 minutes shows 27H:05M.
                    string headerText = $"{(int) diff.TotalHours:D2}H:{diff.Minutes:D2}M";
                    PromotionTimer.Text = headerText;
                }
            }

            base.Update(time, transformModel, customModels);
        }

        public void SetupEditView(string name, string email, string gender, string country, DateTime? birthday)
        {
            _currentEmailTxt.Text = string.IsNullOrEmpty(email) ? "" : email;
            _currentCountryTxt.Text = country;
            _userNameEdit.Text = name;
            SetupGender(gender);
            SetupBirthday(birthday);
        }

        public void SetupBirthday(DateTime? birthday)
        {
            // A null birthday gives an empty string; otherwise the format is month/day/year.
            _currentBirthTxt.Text = birthday?.ToString("MM/dd/yyyy") ?? "";
        }

        public void SetupGender(string gender)
        {
            _currentGenderTxt.Text = gender ?? "";
        }

        /// <summary>
        /// A left swipe scrolls forward one position and a right swipe back one; other touch events
        /// are ignored.
        /// </summary>
        private void OnTouch(Node arg1, AbstractTouchEvent arg2)
        {
            var e = arg2 as SwipeEvent;
            if (e != null)
            {
                if (e.Direction == SwipeDirection.Left)
                    DoScroll(1);
                else if (e.Direction == SwipeDirection.Right)
                    DoScroll(-1);
            }
        }

        private void DoScroll(int direction)
        {
            Game.MarshalAsync(() =>
            {
                // Finds the active position state and parses its single digit; for example,
                // position_3 with direction 1 sends the transition event position_3_4.
                var st = _columns_states.StateMachine.GetFirstActiveState(state =>
                        System.Text.RegularExpressions.Regex.IsMatch(state.Id, @"position_(\d)"));
                if (st != null)
                {
                    var match = System.Text.RegularExpressions.Regex.Match(st.Id, @"position_(\d)");
                    if (match.Success)
                    {
                        var pos = int.Parse(match.Groups[1].Value);
                        var newPos = pos + direction;
                        // A target outside 0 to 8 sends nothing.
                        if (newPos >= 0 && newPos <= 8)
                        {
                            var newState = "position_" + pos + "_" + newPos;
                            _columns_states.SendEvent(newState);
                        }
                    }
                }
                // Runs even when no position state was found.
                UpdateDrawOrder(_curTierIndex);
            });
        }

        private void UpdatePositionEnterAction(string stateName)
        {
            var state = _columns_states.StateMachine.GetChildState(stateName);
            // Appends the draw-order update after the state's existing enter action, which must be
            // an AbstractIntervalAction for the cast to succeed.
            var enterAction = state.EnterAction;
            state.EnterAction = new SequenceIntervalAction(
                (AbstractIntervalAction)enterAction,
                new FuncIntervalAction(() => UpdateDrawOrder(_curTierIndex)));
        }

        private void UpdateDrawOrder(int tierIndex)
        {
            // Only the given column is raised; the other columns keep whatever draw order they
            // had.
            _tierColumns[tierIndex].DrawOrder = 100;
        }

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

        public void SetBenefits(VipBenefits benefits, int curTier, bool isPromo)
        {
            _benefits= benefits;
            // Writes each tier's benefits into the column of the same index, so TierCount must not
            // exceed the nine columns.
            for (var tier = 0; tier < benefits.TierCount; tier++)
            {
                foreach (VipBenefit benefitType in Enum.GetValues(typeof(VipBenefit)))
                {
                    // Enum values with no text node, such as InstallReward, are skipped.
                    if (!_benefitsMap.ContainsKey(benefitType))
                        continue;

                    var benefitId = _benefitsMap[benefitType];
                    var value = benefits.GetBenefit(benefitType, tier);

                    var textRenderer = _tierColumns[tier].FindById<TextRendererNode>(benefitId);

                    // Every benefit in _benefitsMap also has a display type, so this lookup always
                    // finds its key.
                    switch (_fieldDisplayTypes[benefitType])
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
            // curTier here already includes any boost, and isPromo turns on the tierUp state of
            // that column.
            SetCurrentTier(curTier, isPromo);
        }

        public enum FieldDisplayType
        {
            Percent,
            Multiplier,
            Check
        }

        public static void DisplayCheck(TextRendererNode textRendererNode, double value)
        {
            // The check values 0, 1 and 2 each map to their own glyph string within a tolerance of
            // 1e-7; any other value leaves the text unchanged.
            if (Math.Abs(value) < 1e-7)
                textRendererNode.Text = "^";
            else if (Math.Abs(value - 1) < 1e-7)
                textRendererNode.Text = "@";
            else if (Math.Abs(value - 2) < 1e-7)
                textRendererNode.Text = "*";
        }

        public static void DisplayPercent(TextRendererNode textRendererNode, double value)
        {
            // Shows +N% when the increment from VipExtensions is positive, and otherwise the same
            // glyph that DisplayCheck uses for 0.
            var percentIncrement = VipExtensions.GetPercentIncrement(value);
            if (percentIncrement > 0)
                textRendererNode.Text = "+" + NumberFormatter.Format(percentIncrement) + "%";
            else
                textRendererNode.Text = "^";
        }

        public static void DisplayMultiplier(TextRendererNode textRendererNode, double value)
        {
            textRendererNode.Text = NumberFormatter.Format(value);
        }

        public bool TryCloseInfoTip()
        {
            var closed = false;
            // The result is true only when no hide state was active and hide was then activated.
            Game.Marshal(() =>
            {
                if (!_infoTooltips.StateMachine.AnyActiveState(st => st.Id == "hide"))
                {
                    _infoTooltips.StateMachine.ActivateState("hide");
                    closed = true;
                }
            });
            return closed;
        }
        public void SetBenefits(VipBenefits benefits, int curTier,int tierBoost,DateTime endTime)
        {
            _tierBoost = tierBoost;
            _endTime = endTime;
            // For example, tier 2 with a boost of 1 shows tier 3 as current with tierUp on; once
            // _endTime passes, Update redraws at tier 3 - 1 = 2.
            var current = curTier + tierBoost;
            SetBenefits(benefits, current, tierBoost > 0);
        }
    }
}
