/*
 * Shows several compensation gifts at once: non-coin gifts are loaded as bundle item views into
 * numbered BoosterHolder nodes, while coins appear as text. SetCompensation starts asynchronous
 * work, places the items one by one, and finally chooses a WinStates event from the coin presence
 * and the index reached. Scene changes are wrapped in Game.Marshal because awaited loads may
 * resume elsewhere.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;


namespace Solrivex.Features.Compensations.UI
{
    public class MultiCompensationView: PopupsCompensationMultipleCompensationViewBase, ICompensationView
    {
        private readonly ICompensationResourceLoader _compensationResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public MultiCompensationView(Node root, ICompensationResourceLoader compensationResourceLoader, IBundleItemParameterHelper parameterHelper) : base(root)
        {
            _compensationResourceLoader = compensationResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();

        event Action ICompensationView.OkBtnClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        /// <summary>
        /// Returns before any item is placed; all the work runs inside the marshalled async lambda.
        /// </summary>
        public void SetCompensation(SimpleCompensationDTO gift)
        {
            Game.Marshal(async () =>
            {
                var holderIndex = 0;
                // Coin gifts get no holder; SetBoosterState shows them as text instead.
                var items = gift.Gifts.Where(g => g.CurrencyType != CurrencyType.Coins.GetDescription());
                
                // The awaits run in sequence, so holder order follows gift order, and each call
                // receives the index the previous one returned. ConfigureAwait(false) lets
                // continuations resume off the calling thread.
                foreach (var compensationGift in items)
                    holderIndex = await AddItemToHolder(gift, compensationGift, holderIndex).ConfigureAwait(false);
                
                // Runs after the loop, so the state reflects the final index.
                Game.Marshal(() => SetBoosterState(gift, holderIndex));
            });
        }

        /// <summary>
        /// Chooses the state from the gifts. If coins are the only gift, it shows the amount and
        /// calls WinStates_coins_Sync(false). Coins with other items send booster_{n}_coins, and
        /// items alone send booster_{n}. For example, one coin gift with n = 2 sends
        /// "booster_2_coins".
        /// </summary>
        private void SetBoosterState(SimpleCompensationDTO gift, int itemsToDisplay)
        {
            if (gift.HasCurrency(CurrencyType.Coins) && gift.Gifts.Count == 1)
            {
                CompensationText.Text = gift.Gifts.First(g => g.CurrencyType == CurrencyType.Coins.GetDescription()).Value.Format(2);
                WinStates_coins_Sync(false);
            }
            else if (gift.HasCurrency(CurrencyType.Coins))
            {
                CompensationText.Text = gift.Gifts.First(g => g.CurrencyType == CurrencyType.Coins.GetDescription()).Value.Format(2);
                WinStates.SendEvent($"booster_{itemsToDisplay}_coins");
            }
            else
            {
                WinStates.SendEvent($"booster_{itemsToDisplay}");
            }
        }

        /// <summary>
        /// Looks up node BoosterHolder_{holderIndex}; if it is missing, the index comes back
        /// unchanged, so once the numbered holders run out every remaining gift is skipped. A null
        /// view also leaves the index as it was, letting the next gift try the same holder.
        /// </summary>
        private async Task<int> AddItemToHolder(SimpleCompensationDTO compensation, CompensationGiftDTO compensationGift, int holderIndex)
        {
            var itemHolder = WinStates.FindById($"BoosterHolder_{holderIndex}");
            if (itemHolder == null)
                return holderIndex;

            var view = await _compensationResourceLoader.GetBundleItemView(compensation, compensationGift).ConfigureAwait(false);
            if (view != null)
            {
                Game.Marshal(() =>
                {
                    // The view is initialized before its parameters are set and before it is
                    // attached to the holder.
                    view.Initialize();
                    _parameterHelper.SetCompensationItem(view, compensationGift, true);
                    itemHolder.AddChild(view);
                    holderIndex++;
                });
            }

            return holderIndex;
        }

        public void SetReward(UserRewardDTO reward)
        {
            // The reward path skips holders and state events and writes only the amount, formatted
            // with 0.
            _compensationText.Text = reward.Amount.Value.Format(0);
        }
    }
}
