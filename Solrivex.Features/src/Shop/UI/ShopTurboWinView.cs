/*
 * Sets up the turbo-win buttons on a payment popup from payment option data. For one option index
 * it finds the matching button and looks for a turbo-win extra purchase item. If there is one, it
 * reads the multiplier and duration, fills the percentage and duration texts, picks a timer
 * display state, and wires a click that toggles the tooltip. If there is none, it hides the button
 * and makes it untouchable. HideTooltips closes any open tooltip on buttons 0 to 5.
 */
using System;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public class ShopTurboWinView : PopupsPaymentPageTurboViewBase
    {
        public IPaymentPageView PaymentPageView { get; set; }

        public ShopTurboWinView(Node root) : base(root)
        {

        }

        /// <summary>
        /// The button is found by name, so optionIndex must match an existing "Turbo_btn_" suffix
        /// in the scene.
        /// </summary>
        public void SetupTurboWin(int optionIndex, PaymentOptionDTO paymentOption)
        {
            var turboBtn = _root.BfSearch<ButtonNode>("Turbo_btn_" + optionIndex);

            // A null ExtraPurchaseItems list or no matching Type both give null, which sends the
            // option to the hidden branch.
            var extraPurchaseItem = paymentOption.ExtraPurchaseItems?.FirstOrDefault(IsTurboWin);

            if (extraPurchaseItem != null)
            {
                var multiplier = GetValueByKey(extraPurchaseItem.Parameters, "multiplier");
                var durationInSeconds = GetValueByKey(extraPurchaseItem.Parameters, "durationInSeconds");
                var timeSpan = TimeSpan.FromSeconds(durationInSeconds);
                // The bonus is shown as a percentage over 1x; for example, a multiplier of 1.25
                // gives (0.25 × 100) = "25%".
                var modifierText = ((int)Math.Round((multiplier - 1) * 100)) + "%";

                var timeStates = turboBtn.BfSearch<Node>("timerStates");
                var boostTxt = turboBtn.BfSearch<BitmapTextNode>("BoostTxt");
                var turboWinDuration = turboBtn.BfSearch<BitmapTextNode>("turbo_win_duration");
                var hoursMinutesTxt = timeStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
                var hoursTxt = timeStates.BfSearch<BitmapTextNode>("HoursTxt");
                var minutesTxt = timeStates.BfSearch<BitmapTextNode>("MinutesTxt");

                // Whole hours above one hour pick "hours": 7200 s gives TotalHours 2 and Minutes
                // 0. One hour or less picks "minutes": 3600 s and 1800 s both do. A mixed value
                // such as 5400 s (1.5 h, 30 min) matches neither branch, so no event is sent.
                if (timeSpan.TotalHours > 1 && timeSpan.Minutes <= 0)
                {
                    timeStates.SendEventIfNeeded("hours");
                }
                else if ((timeSpan.TotalHours <= 1 || timeSpan.Minutes <= 0))
                {
                    timeStates.SendEventIfNeeded("minutes");
                }

                boostTxt.Text = modifierText;
                turboWinDuration.Text = GetTimerFormattedValue(timeSpan);
                // The node's current text is used as the format template: {0} is the percentage
                // and the later slots are time values. The formatted result then replaces that
                // template.
                hoursMinutesTxt.Text = string.Format(hoursMinutesTxt.Text, modifierText, timeSpan.Hours, timeSpan.Minutes);
                hoursTxt.Text = string.Format(hoursTxt.Text, modifierText, timeSpan.TotalHours);
                minutesTxt.Text = string.Format(minutesTxt.Text, modifierText, timeSpan.TotalMinutes);

                Action turboBtnClicked =
                    () =>
                    {
                        PaymentPageView?.HideBundleTooltips();
                        // The button's current state machine state decides the event, so each
                        // click alternates between showing and hiding the tooltip.
                        turboBtn.SendEvent(turboBtn.StateMachine.AnyActiveState("Turbo_tooltip_show") ? "Turbo_tooltip_hide" : "Turbo_tooltip_show");
                    };
                // A dispose action that removes the click handler is registered with the root,
                // tying the unsubscription to the root's owned resources.
                _root.AddOwnerhip(new DisposeAction(() => turboBtn.Clicked -= turboBtnClicked));
                turboBtn.Clicked += turboBtnClicked;

                turboBtn.IsTouchable = true;
                turboBtn.SendEvent("Turbo_show");
            }
            else
            {
                turboBtn.Hidden = true;
                turboBtn.IsTouchable = false;
            }
        }

        public void HideTooltips()
        {
            if (Turbo_btn_0.AnyActiveState("Turbo_tooltip_show"))
            {
                Turbo_btn_0_Turbo_tooltip_hide();
            }
            if (Turbo_btn_1.AnyActiveState("Turbo_tooltip_show"))
            {
                Turbo_btn_1_Turbo_tooltip_hide();
            }
            if (Turbo_btn_2.AnyActiveState("Turbo_tooltip_show"))
            {
                Turbo_btn_2_Turbo_tooltip_hide();
            }
            if (Turbo_btn_3.AnyActiveState("Turbo_tooltip_show"))
            {
                Turbo_btn_3_Turbo_tooltip_hide();
            }
            if (Turbo_btn_4.AnyActiveState("Turbo_tooltip_show"))
            {
                Turbo_btn_4_Turbo_tooltip_hide();
            }
            if (Turbo_btn_5.AnyActiveState("Turbo_tooltip_show"))
            {
                Turbo_btn_5_Turbo_tooltip_hide();
            }
        }

        private bool IsTurboWin(ExtraPurchaseItemDTO extraPurchaseItem)
        {
            return extraPurchaseItem.Type == "turbo_wins_booster_config";
        }

        private double GetValueByKey(System.Collections.Generic.List<MapEntryStringValueDTO> parameters, string key)
        {
            // If the list is null or the key is missing, null is passed to the converter. Its
            // success flag is ignored, so whatever it writes to value is returned.
            string valueK = parameters?.FirstOrDefault(p => p.Key == key)?.Value;
            DoubleConverter.TryConvert(valueK, out var value);
            return value;
        }

        private string GetTimerFormattedValue(TimeSpan leftTime)
        {
            // Above 60 minutes the value is shown as hours and minutes, for example 5400 s becomes
            // "01H:30M". Otherwise it is shown as minutes and seconds, so 3600 s becomes "60M:00S"
            // and 125 s becomes "02M:05S".
            if (leftTime.TotalMinutes > 60)
            {
                var hoursValue = Convert.ToInt32(Math.Floor(leftTime.TotalHours));

                return $"{hoursValue:00}H:{leftTime.Minutes:00}M";
            }
            else
            {
                var minutesValue = Convert.ToInt32(Math.Floor(leftTime.TotalMinutes));

                return $"{minutesValue:00}M:{leftTime.Seconds:00}S";
            }
        }
    }
}
