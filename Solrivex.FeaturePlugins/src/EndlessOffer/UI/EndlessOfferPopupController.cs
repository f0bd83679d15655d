/*
 * Drives the offer popup from the state held by the endless offer manager. On initialize it wires
 * the close button, the per-frame update and every sector's click, reports the popup as displayed,
 * sets the timer visibility and fills the sectors. Each frame the timer text is redrawn, and the
 * operation completes once the time runs out or the state is gone. A click takes the next item
 * through the manager, then plays the sector shift and refills the sectors from the new state. The
 * _busy flag is shared between the click handler and the per-frame timer.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.EndlessOffer.ClientEvents;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.UI
{
    /// <summary>
    /// The endless offer chain: the sectors show the offer's items from the next one to reward
    /// on; only that first item can be taken, bought when it has a price and collected for free
    /// otherwise. The popup closes with the close button, when the offer ends or when no item is
    /// left.
    /// </summary>
    public class EndlessOfferPopupController : OperationControllerBase<EndlessOfferPopupOperation, EndlessOfferPopupView>
    {
        private readonly IEndlessOfferManager _endlessOfferManager;
        private readonly IEndlessOfferResourceLoader _endlessOfferResourceLoader;
        private readonly IEndlessOfferClientEvents _endlessOfferClientEvents;
        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// Set for the whole server round trip of a click. It keeps a second click from taking an
        /// item twice and keeps the timer from completing the popup in the middle of a purchase.
        /// </summary>
        private bool _busy;

        public EndlessOfferPopupController(EndlessOfferPopupView view, EndlessOfferPopupOperation operation,
            IEndlessOfferManager endlessOfferManager,
            IEndlessOfferResourceLoader endlessOfferResourceLoader,
            IEndlessOfferClientEvents endlessOfferClientEvents,
            IPriceFormatter priceFormatter) : base(view, operation)
        {
            _endlessOfferManager = endlessOfferManager;
            _endlessOfferResourceLoader = endlessOfferResourceLoader;
            _endlessOfferClientEvents = endlessOfferClientEvents;
            _priceFormatter = priceFormatter;
        }

        protected override void OnInitialize()
        {
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, Close);
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            foreach (var sector in View.Sectors)
            {
                // Each subscribe and unsubscribe pair is bound to its own sector through this
                // local.
                var clicked = sector;
                // Every sector routes to the same handler, which ignores which sector raised the
                // click and always works on the next rewarded item.
                SetupEventHandler(act => clicked.sectorBtnClicked += act, act => clicked.sectorBtnClicked -= act, SectorClicked);
            }

            _endlessOfferClientEvents.PopupEvent(EndlessOfferPopupName.MainPopup, EndlessOfferPopupEventValue.Displayed);
            // The timer state is switched on by default and switched off only when the manager
            // says not to show it.
            View.timerStates_timer_on();
            if (!_endlessOfferManager.ShowTimer)
            {
                View.timerStates_timer_off();
            }
            // The first fill passes true; the fill after a taken item passes false.
            ShowItems(true);
        }

        private void Close()
        {
            _endlessOfferClientEvents.PopupEvent(EndlessOfferPopupName.MainPopup, EndlessOfferPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        private void UpdateTimer()
        {
            var timeToEnd = _endlessOfferManager.TimeToEnd;
            // A missing state counts as ended as well.
            if (timeToEnd <= TimeSpan.Zero || _endlessOfferManager.State == null)
            {
                // Skipped while a click is being handled, so a purchase is not cut off. The
                // IsCompleted check keeps this from completing the operation again on every later
                // frame.
                if (!_busy && !Operation.IsCompleted)
                {
                    Operation.Complete(VoidType.Value);
                }
                return;
            }

            View.TimerText.Text = EndlessOfferExtensions.FormatTimer(timeToEnd);
        }

        /// <summary>
        /// NextRewardedItem counts from 1. Sector N shows the item N places after the next one;
        /// sectors past the last item are hidden.
        /// </summary>
        private void ShowItems(bool isStatic)
        {
            var state = _endlessOfferManager.State;
            var items = state?.Items;
            // With NextRewardedItem 3, first is 2. A state whose NextRewardedItem is null gives
            // -1, and the popup completes. No state gives 0, but then items is null and it
            // completes anyway.
            var first = state?.NextRewardedItem.GetValueOrDefault() - 1 ?? 0;
            // With 5 items and NextRewardedItem 6, first is 5, so nothing is left and the popup
            // closes.
            if (items == null || first < 0 || first >= items.Count)
            {
                Operation.Complete(VoidType.Value);
                return;
            }

            // SectorClicked reaches this after awaits with ConfigureAwait(false), so the sector
            // changes are handed to ContextMarshaller with the view's game.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                for (var i = 0; i < View.Sectors.Count; i++)
                {
                    var sector = View.Sectors[i];
                    // With first 2, five items and four sectors, sectors 0 to 2 show items 2 to 4
                    // and sector 3 is hidden.
                    var index = first + i;
                    sector.Hidden = index >= items.Count;
                    if (index < items.Count)
                    {
                        ShowItem(sector, items[index]);
                        // Only sector 0 is made active.
                        sector.ChangeActiveState(i == 0, isStatic);
                    }
                }
            });
        }

        private void ShowItem(EndlessOfferSectorView sector, EndlessPersonalOfferItemDto item)
        {
            if (item.Price.HasValue)
            {
                sector.PriceText.Text = _priceFormatter.GetFormattedPrice(item.ProviderProductId, item.Price.Value);
                sector.sectorBtnTextStates_text_price();
            }
            else
            {
                sector.sectorBtnTextStates_text_free();
            }

            // A null count is treated as zero, so the loyalty points are hidden.
            if (item.ContributionPoints.GetValueOrDefault() > 0)
            {
                sector.LoyaltyPointsText.Text = NumberFormatter.Format(item.ContributionPoints.Value);
                sector.loyaltyPointsStates_loyaltyPoints_show();
            }
            else
            {
                sector.loyaltyPointsStates_loyaltyPoints_hide();
            }

            // Null rewards act as an empty list: every holder is cleared and the gift_0 layout is
            // used.
            var rewards = item.Rewards ?? new System.Collections.Generic.List<EndlessPersonalOfferItemRewardDto>();
            if (rewards.Count > 1)
            {
                sector.gifts_gift_1();
            }
            else
            {
                sector.gifts_gift_0();
            }

            var holders = sector.GetGiftHolders();
            var amounts = new[] { sector.Amount_0, sector.Amount_1 };
            // Holders past the reward count stay empty. Amount texts exist only for the first two
            // holders, so a third reward would get its scene but no amount.
            for (var i = 0; i < holders.Count; i++)
            {
                // Sectors are reused for a different item after every shift, so old scenes must go
                // first.
                holders[i].RemoveAllChildren();
                if (i >= rewards.Count)
                {
                    continue;
                }

                // When no scene is created the holder stays empty, but the amount is still
                // written.
                var scene = _endlessOfferResourceLoader.CreateCustomCollectibleScene(rewards[i].CurrencyType);
                if (scene != null)
                {
                    holders[i].AddChild(scene);
                }
                if (i < amounts.Length)
                {
                    amounts[i].Text = GetCoins(rewards[i]);
                }
            }
        }

        /// <summary>
        /// The coins in the reward's params, like {"coins":12345678}, formatted short; empty for
        /// any other reward.
        /// </summary>
        private static string GetCoins(EndlessPersonalOfferItemRewardDto reward)
        {
            if (string.IsNullOrEmpty(reward.CurrencyParams))
            {
                return "";
            }

            var coins = JObject.Parse(reward.CurrencyParams)["coins"];
            // A params object without a coins key gives null from the indexer, so the amount is
            // empty.
            return coins == null ? "" : coins.Value<double>().FormatCoinsShort2();
        }

        /// <summary>
        /// Only the first sector is clickable. Clicks that come while one is handled are ignored.
        /// </summary>
        private async Task SectorClicked()
        {
            var state = _endlessOfferManager.State;
            // No state gives -1, and the click is ignored.
            var index = state?.NextRewardedItem.GetValueOrDefault() - 1 ?? -1;
            if (_busy || state?.Items == null || index < 0 || index >= state.Items.Count)
            {
                return;
            }

            // Set before the first await, so a click arriving during the awaits returns at the
            // guard above.
            _busy = true;
            try
            {
                var item = state.Items[index];
                bool taken;
                if (item.Price.HasValue)
                {
                    _endlessOfferClientEvents.PopupEvent(EndlessOfferPopupName.MainPopup, EndlessOfferPopupEventValue.Buy);
                    // After a successful purchase the state is refreshed, so that ShowItems reads
                    // the moved NextRewardedItem. The free path below awaits no refresh here.
                    taken = await _endlessOfferManager.BuyItem(item).ConfigureAwait(false);
                    if (taken)
                    {
                        await _endlessOfferManager.Refresh().ConfigureAwait(false);
                    }
                }
                else
                {
                    _endlessOfferClientEvents.PopupEvent(EndlessOfferPopupName.MainPopup, EndlessOfferPopupEventValue.Click);
                    // The item is taken when CollectReward answers non-null. A missing item Id is
                    // sent as 0.
                    taken = await _endlessOfferManager.CollectReward(item.Id.GetValueOrDefault()).ConfigureAwait(false) != null;
                }

                if (taken)
                {
                    // Plays the shift and then refills the sectors with the animated flag.
                    View.sectorStates_sectors_showNext();
                    ShowItems(false);
                }
            }
            finally
            {
                // Cleared even when the purchase or collect throws, so the sectors stay clickable
                // and the timer can close the popup again.
                _busy = false;
            }
        }
    }
}
