/*
 * Fills the tooltip views for shop bundle rewards from an ExtraPurchaseItemDTO, with one class per
 * reward kind, each exposing Setup through IBundleItem. Unlike the item views, most amounts are
 * written by collecting every TextRendererNode under SceneRoot that has a fixed id and setting
 * each one, so a tooltip layout can repeat one number in several places. Subscription variants
 * also write "days" (fallback 7) into BoosterDuration and take their amount from "value" instead
 * of "count". The free spin tooltips look up a machine title through ILobbyArenaHolder, and the XP
 * booster tooltips store the item so OnInitialize can run Setup again.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI.TooltipViews
{
    /// <summary>
    /// Coin bonus tooltip that writes the percentage to every node with the id "BonusCoins".
    /// </summary>
    public class BonusCoinsTooltipItem : BonusCoinsTooltipViewBase, IBundleItem
    {
        public BonusCoinsTooltipItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // FindAllById collects the text nodes under SceneRoot that carry this id, and
            // DoForEach gives each one the same percentage.
            this.SceneRoot.FindAllById<TextRendererNode>("BonusCoins").DoForEach(t =>
            {
                // The value is computed again for each node, so a multiplier of 0.5 gives 50 in
                // every node, and the 0.1 fallback gives 10.
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("multiplier", 0.1D) * 100, 2);
            });
        }
    }

    /// <summary>
    /// Subscription coin tooltip that puts the days into BoosterDuration and the percentage into
    /// every "BonusCoins" node.
    /// </summary>
    public class BonusCoinsTooltipSubscribeItem : BonusCoinsTooltipSubscribeViewBase, IBundleItem
    {
        public BonusCoinsTooltipSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // BoosterDuration is a single field, so only one day label is set, while the
            // percentage below can reach several nodes.
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("BonusCoins").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("multiplier", 0.1D) * 100, 2);
            });

        }
    }

    /// <summary>
    /// One-time wheel tooltip that writes "count" into every "BonusWheelCount" node.
    /// </summary>
    public class BonusWheelTooltipItem : BonusWheelTooltipViewBase, IBundleItem
    {
        public BonusWheelTooltipItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            this.SceneRoot.FindAllById<TextRendererNode>("BonusWheelCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }
    }

    /// <summary>
    /// Only the view base differs from BonusWheelTooltipItem; the node id and the key are the same.
    /// </summary>
    public class BonusWheelMegaTooltipItem : BonusMegaWheelTooltipViewBase, IBundleItem
    {
        public BonusWheelMegaTooltipItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            this.SceneRoot.FindAllById<TextRendererNode>("BonusWheelCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }
    }

    /// <summary>
    /// Another wheel tooltip over its own view base, using the same "BonusWheelCount" id and
    /// "count" key.
    /// </summary>
    public class BonusWheelEpicTooltipItem : BonusEpicWheelTooltipViewBase, IBundleItem
    {
        public BonusWheelEpicTooltipItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            this.SceneRoot.FindAllById<TextRendererNode>("BonusWheelCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }
    }

    /// <summary>
    /// Subscription wheel tooltip whose amount comes from "value" rather than "count", with days
    /// going to BoosterDuration.
    /// </summary>
    public class BonusWheelTooltipSubscribeItem : BonusWheelTooltipSubscribeViewBase, IBundleItem
    {
        public BonusWheelTooltipSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("BonusWheelCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
            });

        }
    }

    /// <summary>
    /// Same days and "value" handling as BonusWheelTooltipSubscribeItem, over a different view
    /// base.
    /// </summary>
    public class BonusWheelMegaTooltipSubscribeItem : BonusMegaWheelTooltipSubscribeViewBase, IBundleItem
    {
        public BonusWheelMegaTooltipSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("BonusWheelCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
            });

        }
    }

    /// <summary>
    /// Same days and "value" handling again, for the epic wheel subscription view base.
    /// </summary>
    public class BonusWheelEpicTooltipSubscribeItem : BonusEpicWheelTooltipSubscribeViewBase, IBundleItem
    {
        public BonusWheelEpicTooltipSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("BonusWheelCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
            });

        }
    }

    /// <summary>
    /// Free spin tooltip with no machine lookup, unlike FreeSpinsTooltipItem; it writes only the
    /// count into the "FreeSpinsCount" nodes.
    /// </summary>
    public class ChooseFreeSpinsTooltipItem : ChooseFreeSpinsTooltipViewBase, IBundleItem
    {
        public ChooseFreeSpinsTooltipItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            this.SceneRoot.FindAllById<TextRendererNode>("FreeSpinsCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }
    }

    /// <summary>
    /// Contest booster tooltip that writes "count" into every "ContestBoostersCount" node.
    /// </summary>
    public class ContestBoosterTooltipItem : ContestBoosterTooltipViewBase, IBundleItem
    {
        public ContestBoosterTooltipItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            this.SceneRoot.FindAllById<TextRendererNode>("ContestBoostersCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }
    }

    /// <summary>
    /// Subscription form that writes the days into BoosterDuration and writes "value" into the
    /// contest booster count nodes.
    /// </summary>
    public class ContestBoosterTooltipSubscribeItem : ContestBoosterTooltipSubscribeViewBase, IBundleItem
    {
        public ContestBoosterTooltipSubscribeItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("ContestBoostersCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
            });

        }
    }
    /// <summary>
    /// Free spin tooltip that also shows a machine title found from the item's "machine_id".
    /// </summary>
    public class FreeSpinsTooltipItem : FreeSpinsTooltipViewBase, IBundleItem
    {
        /// <summary>
        /// Machine lookup source, set once in the constructor and used on each Setup.
        /// </summary>
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public FreeSpinsTooltipItem(Node root, ILobbyArenaHolder lobbyArenaHolder) : base(root)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // The id is read as a string with "58" passed as the fallback; if GetMachineById
            // returns null, or the title is null, the label is set to an empty string instead of
            // throwing.
            MachineName.Text = _lobbyArenaHolder.GetMachineById(item.TryGetExtraParam("machine_id", "58"))?.Title ?? "";
            this.SceneRoot.FindAllById<TextRendererNode>("FreeSpinsCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }
    }

    /// <summary>
    /// Subscription free spin tooltip that combines the machine title lookup with a day count and
    /// the "value" amount.
    /// </summary>
    public class FreeSpinsTooltipSubscribeItem : FreeSpinsTooltipSubscribeViewBase, IBundleItem
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public FreeSpinsTooltipSubscribeItem(Node root, ILobbyArenaHolder lobbyArenaHolder) : base(root)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // Uses the same lookup as FreeSpinsTooltipItem, so a machine that cannot be found
            // leaves the label empty.
            MachineName.Text = _lobbyArenaHolder.GetMachineById(item.TryGetExtraParam("machine_id", "58"))?.Title ?? "";
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("FreeSpinsCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
            });
        }
    }

    /// <summary>
    /// XP booster tooltip that keeps the item so OnInitialize can run Setup again, in the same way
    /// as XpBoosterItem.
    /// </summary>
    public class XpBoosterTooltipItem : XPBoosterTooltipViewBase, IBundleItem
    {
        public XpBoosterTooltipItem(Node root) : base(root)
        {
        }

        private ExtraPurchaseItemDTO _item;

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _item = item;
            // A "durationMs" of 14400000, the fallback passed in, is four hours once converted by
            // TimeSpan.FromMilliseconds.
            var duration = item.TryGetExtraParam("durationMs", 14400000);
            // The duration states and label are filled through ContextMarshaller with Game instead
            // of by a direct call to SetupDuration.
            ContextMarshaller.Marshal(Game, () => DoubleXP.UI.XpBlastPopupView.SetupDuration(System.TimeSpan.FromMilliseconds(duration), _xPBoosterDurationStates,
                _xPBoosterDuration));
            this.SceneRoot.FindAllById<TextRendererNode>("XPBoostersCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1), 2);
            });
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Setup runs again after base initialization only when it was called earlier and
            // stored an item.
            if (_item != null)
            {
                Setup(_item);
            }
        }
    }

    /// <summary>
    /// Subscription XP booster tooltip that adds the day count and reads the booster amount from
    /// "value".
    /// </summary>
    public class XpBoosterTooltipSubscribeItem : XPBoosterTooltipSubscribeViewBase, IBundleItem
    {
        public XpBoosterTooltipSubscribeItem(Node root) : base(root)
        {
        }
        private ExtraPurchaseItemDTO _item;

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _item = item;
            // The duration falls back to the same four hours as the one-time tooltip.
            var duration = item.TryGetExtraParam("durationMs", 14400000);
            ContextMarshaller.Marshal(Game, () => DoubleXP.UI.XpBlastPopupView.SetupDuration(System.TimeSpan.FromMilliseconds(duration), _xPBoosterDurationStates,
                _xPBoosterDuration));
            // The day count goes to the single BoosterDuration label, and the amount below goes to
            // every "XPBoostersCount" node.
            BoosterDuration.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7), 2);
            this.SceneRoot.FindAllById<TextRendererNode>("XPBoostersCount").DoForEach(t =>
            {
                t.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1), 2);
            });
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // While no item is stored, initialization leaves the booster fields as the base view
            // set them.
            if (_item != null)
            {
                Setup(_item);
            }
        }
    }
}
