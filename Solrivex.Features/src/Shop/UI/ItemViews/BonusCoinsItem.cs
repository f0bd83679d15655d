/*
 * Fills shop bundle item views with values read from an ExtraPurchaseItemDTO's extra parameters,
 * with one view class per reward kind. Each class implements IBundleItem through a single Setup
 * method that writes formatted numbers into text fields inherited from its view base. One-time
 * variants read a "count" key. Subscription variants read "days" (passing 7 as the fallback) and
 * take their amount from "value". Coin variants scale a "multiplier" by 100 to get a percentage,
 * and the two XP booster classes keep the last item so that OnInitialize can run Setup again after
 * the base view initializes.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI.ItemViews
{
    /// <summary>
    /// Shows the coin bonus as a percentage, with no day count.
    /// </summary>
    public class BonusCoinsItem : BonusCoinsViewBase, IBundleItem
    {
        public BonusCoinsItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // The multiplier is a fraction, so 0.25 becomes 25 before formatting, and the 0.1
            // fallback that is passed in shows as 10.
            _bonusCoinsPercent.Text = NumberFormatter.Format(item.TryGetExtraParam("multiplier", 0.1D) * 100, 2);
        }

    }

    /// <summary>
    /// Subscription form of the coin bonus, which shows the number of days alongside the
    /// percentage.
    /// </summary>
    public class BonusCoinsSubscribeItem : BonusCoinsSubscribeViewBase, IBundleItem
    {
        public BonusCoinsSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // Days use 7 as the fallback, and the percentage below is scaled by 100 in the same
            // way as in BonusCoinsItem.
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            _bonusCoinsPercent.Text = NumberFormatter.Format(item.TryGetExtraParam("multiplier", 0.1D)*100, 2);
        }

    }

public class BonusWheelSubscribeItem : BonusWheelSubscribeViewBase, IBundleItem
{
    public BonusWheelSubscribeItem(Node root) : base(root)
    {
    }

    public void Setup(ExtraPurchaseItemDTO item)
    {
        // Subscription wheels take their amount from "value", while the one-time wheel items below
        // read "count"; both pass 1 as the fallback.
        _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
        _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
    }
}

public class BonusWheelMegaSubscribeItem : BonusMegaWheelSubscribeViewBase, IBundleItem
{
    public BonusWheelMegaSubscribeItem(Node root) : base(root)
    {
    }

    public void Setup(ExtraPurchaseItemDTO item)
    {
        _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
        _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
    }
}

public class BonusWheelEpicSubscribeItem : BonusEpicWheelSubscribeViewBase, IBundleItem
{
    public BonusWheelEpicSubscribeItem(Node root) : base(root)
    {
    }

    public void Setup(ExtraPurchaseItemDTO item)
    {
        _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
        _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
    }
}
    /// <summary>
    /// One-time wheel reward that shows only the count.
    /// </summary>
    public class BonusWheelItem : PaymentPageBonusWheelViewBase, IBundleItem
    {
        public BonusWheelItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
        }
    }

    public class BonusWheelMegaItem : PaymentPageBonusMegaWheelViewBase, IBundleItem
    {
        public BonusWheelMegaItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
        }
    }

    public class BonusWheelEpicItem : PaymentPageBonusEpicWheelViewBase, IBundleItem
    {
        public BonusWheelEpicItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
        }
    }

    public class ContestBoosterItem : PaymentPageContestBoosterViewBase, IBundleItem
    {
        public ContestBoosterItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // The contest booster amount comes from "count", and its subscription form below reads
            // "value" instead.
            _contestBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
        }
    }

    public class ContestBoosterSubscribeItem : ContestBoosterSubscribeViewBase, IBundleItem
    {
        public ContestBoosterSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            _contestBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
        }
    }

    public class FreeSpinsItem : PaymentPageFreeSpinsViewBase, IBundleItem
    {
        public FreeSpinsItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _freeSpinsCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
        }
    }

    public class FreeSpinsSubscribeItem : FreeSpinsSubscribeViewBase, IBundleItem
    {
        public FreeSpinsSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            _freeSpinsCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
        }
    }

    /// <summary>
    /// Keeps the item given to Setup so that the booster duration and count can be written again
    /// once the view initializes.
    /// </summary>
    public class XpBoosterItem : PaymentPageXPBoosterViewBase, IBundleItem
    {
        public XpBoosterItem(Node root) : base(root)
        {
        }

        /// <summary>
        /// The last item passed to Setup, which stays null until Setup runs; while it is null,
        /// OnInitialize adds nothing.
        /// </summary>
        private ExtraPurchaseItemDTO _item;

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _item = item;
            // The duration is in milliseconds, so the 14400000 fallback is four hours once
            // TimeSpan.FromMilliseconds converts it below.
            var duration = item.TryGetExtraParam("durationMs", 14400000);
            // The duration states and label are filled by XpBlastPopupView.SetupDuration, which is
            // called through ContextMarshaller with Game rather than directly; the lambda captures
            // the duration read in this call.
            ContextMarshaller.Marshal(Game, () => DoubleXP.UI.XpBlastPopupView.SetupDuration(System.TimeSpan.FromMilliseconds(duration), _xPBoosterDurationStates,
                _xPBoosterDuration));
            _xPBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
        }

        protected override void OnInitialize()
        {
            // Base initialization runs before the second Setup call, so Setup writes into the view
            // only after the base has set it up.
            base.OnInitialize();
            // Setup runs again only when it was called earlier, so values supplied before
            // initialization are written into the initialized view.
            if (_item != null)
            {
                Setup(_item);
            }
        }
    }

    public class XpBoosterSubscribeItem : XPBoosterSubscribeViewBase, IBundleItem
    {
        public XpBoosterSubscribeItem(Node root) : base(root)
        {
        }

        /// <summary>
        /// Uses the same stored item and OnInitialize pass as XpBoosterItem, and also writes a day
        /// count.
        /// </summary>
        private ExtraPurchaseItemDTO _item;
        public void Setup(ExtraPurchaseItemDTO item)
        {
			_item = item;
            var duration = item.TryGetExtraParam("durationMs", 14400000);
            ContextMarshaller.Marshal(Game, () => DoubleXP.UI.XpBlastPopupView.SetupDuration(System.TimeSpan.FromMilliseconds(duration), _xPBoosterDurationStates,
                _xPBoosterDuration));
            // Days fall back to 7, and the booster amount comes from "value" rather than "count".
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            _xPBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
			if (_item != null)
            {
                Setup(_item);
            }
        }
    }
}
