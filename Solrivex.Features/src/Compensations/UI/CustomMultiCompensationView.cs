/*
 * Fills a fixed-layout compensation popup from a set of gifts. Each gift's currency type, compared
 * against the enum value's description text, picks which text field receives the formatted value.
 * XP boosters also set up a duration display. The view exposes the OK button's center and forwards
 * the compensation view interface's button events to the base view's own events.
 */
using System;

using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CustomMultiCompensationView : MultipleCompensationTemplateViewBase, ICompensationView
    {
        /// <summary>
        /// The position is read from the node each time it is accessed, so it reflects where the OK
        /// button is at that moment.
        /// </summary>
        public Vector2D ButtonPosition
        {
            get { return OkBtn.GetNodeCenter(); }
        }

        public CustomMultiCompensationView(Node root) : base(root){}

        public void SetCompensation(SimpleCompensation gift)
        {
            // Gifts are applied in list order, so when two gifts write the same field, the later
            // value is the one shown. For example, a FreeSpins gift followed by a ChooseFreeSpins
            // gift shows the ChooseFreeSpins value. Gifts with any other currency type are
            // skipped.
            foreach (var compensationGift in gift.Gifts)
            {
                if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.Coins))
                {
                    CompensationText.Text = NumberFormatter.Format(compensationGift.Value);
                }
                else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.XpBooster))
                {
                    // A missing durationMs falls back to 14400000 ms, which is four hours. Only
                    // the duration setup goes through ContextMarshaller; the count text on the
                    // next line is set directly.
                    var duration = compensationGift.GetGiftParam("durationMs", 14400000);
                    ContextMarshaller.Marshal(Game, () => XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(duration), XPBoosterDurationStates, XPBoosterDuration));
                    XPBoostersCount.Text = NumberFormatter.Format(compensationGift.Value);
                }
                else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.ContestBooster))
                {
                    ContestBoostersCount.Text = NumberFormatter.Format(compensationGift.Value);
                }
                else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.FreeSpins))
                {
                    FreeSpinsCount.Text = NumberFormatter.Format(compensationGift.Value);
                }
                else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.ChooseFreeSpins))
                {
                    FreeSpinsCount.Text = NumberFormatter.Format(compensationGift.Value);
                }
                else if (compensationGift.CurrencyType == EnumEx.GetDescription(CurrencyType.WheelSpins))
                {
                    BonusWheelCount.Text = NumberFormatter.Format(compensationGift.Value);
                }
            }
        }
        /// <summary>
        /// This explicit interface implementation routes subscriptions made through
        /// ICompensationView to the base view's OkBtnClicked event. Handlers added through the
        /// interface therefore go onto that base event.
        /// </summary>
        event Action ICompensationView.OkBtnClicked
        {
            add { OkBtnClicked += value; }
            remove { OkBtnClicked -= value; }
        }

        /// <summary>
        /// Close subscriptions made through the interface are forwarded to the base view's
        /// CloseBtnClicked event in the same way.
        /// </summary>
        event Action ICompensationView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }
    }
}
