/*
 * Builds the last-step reward popup from the operation's reward list. Coin entries are summed, and
 * up to two non-coin entries fill the booster slots; with neither coins nor boosters the layout
 * chain falls through to the single-booster layout. On initialize the controller also chooses the
 * share checkbox and the gold or free mode. OK and close both go to OkClicked, which applies the
 * updated user and balance animation, completes the operation and then shares if that was
 * requested. OnStop reports the closed event.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.RubyRush.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Shows the reward of the last step of the trail (free or gold line). OK pays it into the
    /// balance and, when the player keeps the checkbox on, shares it.
    /// </summary>
    public class RubyRushLastRewardPopupController : OperationControllerBase<RubyRushLastRewardPopupOperation, RubyRushLastRewardPopupView>
    {
        private readonly IRubyRushClientEvents _featureClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _balancePanelHelper;
        private readonly ISharingManager _sharingManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public RubyRushLastRewardPopupController(
            RubyRushLastRewardPopupView view,
            RubyRushLastRewardPopupOperation operation,
            IRubyRushClientEvents featureClientEvents,
            IUserInfoHolder userInfoHolder,
            DynamicBalancePanelHelper balancePanelHelper,
            ISharingManager sharingManager,
            IAuthorizationHolder authorizationHolder,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _userInfoHolder = userInfoHolder;
            _balancePanelHelper = balancePanelHelper;
            _sharingManager = sharingManager;
            _authorizationHolder = authorizationHolder;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
        }

        /// <summary>
        /// Sums Amount over coin-currency entries, with null amounts read as 0. Rewards of coins
        /// 1000, coins 500 and free spins 10 give 1500. The sum is recomputed on each read, so the
        /// share calls use the same total as the display.
        /// </summary>
        private double CoinsAmount => (Operation.Rewards ?? new List<ChallengeRubyRushRewardDTO>())
            .Where(r => r.Currency == CurrencyType.Coins.GetDescription())
            .Sum(r => r.Amount.GetValueOrDefault());

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The displayed event is sent here and the closed event in OnStop.
            _featureClientEvents.PopupEvent(RubyRushPopupName.LastReward, RubyRushPopupEventValue.Displayed);

            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OkClicked);
            // Close goes to the same handler as OK, so closing the popup also pays out.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OkClicked);

            var coins = CoinsAmount;
            // Every currency other than coins counts as a booster. Only the first two in list
            // order are kept, and a third is dropped.
            var boosters = (Operation.Rewards ?? new List<ChallengeRubyRushRewardDTO>())
                .Where(r => r.Currency != CurrencyType.Coins.GetDescription())
                .Take(2)
                .ToList();

            View.GrandPrize.Text = NumberFormatter.Format(coins);
            // ElementAtOrDefault gives null for an empty slot, and SetupBooster then returns
            // without touching it.
            SetupBooster(0, boosters.ElementAtOrDefault(0));
            SetupBooster(1, boosters.ElementAtOrDefault(1));

            // The prize layout follows what the step gives: coins, one or two boosters, or both.
            if (coins > 0 && boosters.Count > 1) View.grandPrizeController_prize_coins_booster_2();
            else if (coins > 0 && boosters.Count == 1) View.grandPrizeController_prize_coins_booster();
            else if (coins > 0) View.grandPrizeController_prize_coins();
            else if (boosters.Count > 1) View.grandPrizeController_prize_booster_2();
            else View.grandPrizeController_prize_booster();

            // Sharing is offered only outside stand-alone mode and with a non-blank gift token.
            // OkClicked checks the same two conditions again, together with the checkbox.
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward?.GiftToken))
            {
                View.ShareChb_up();
                // The checkbox default comes from the sharing manager and is applied through
                // ContextMarshaller on the view's game.
                ContextMarshaller.MarshalAsync(View.Game, () => View.ShareChb.Down = _sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb_hide();
            }

            // The same gold flag later picks which share call runs.
            if (Operation.IsGoldReward)
                View.Modes_show_gold();
            else
                View.Modes_show_free();
        }

        /// <summary>
        /// Index 0 uses the first holder and amount nodes, and any other index uses the second.
        /// Free-spins rewards get the free-spins item state, and every other currency gets the
        /// regular one.
        /// </summary>
        private void SetupBooster(int index, ChallengeRubyRushRewardDTO reward)
        {
            if (reward == null)
                return;

            var holder = index == 0 ? View.BoosterStates_0boosterHolder : View.BoosterStates_1boosterHolder;
            var amount = index == 0 ? View.BoosterStates_0amount : View.BoosterStates_1amount;
            amount.Text = NumberFormatter.Format(reward.Amount.GetValueOrDefault());

            if (reward.Currency == CurrencyType.FreeSpins.GetDescription())
            {
                if (index == 0) View.boosterStates_0_freeSpins_item(); else View.boosterStates_1_freeSpins_item();
            }
            else
            {
                if (index == 0) View.boosterStates_0_regular_item(); else View.boosterStates_1_regular_item();
            }

            // The item scene is looked up by currency under "battle_pass". When none exists, the
            // slot keeps only its amount text and state.
            var itemView = _defaultSceneLoader.LoadDefaultScene("battle_pass", reward.Currency);
            if (itemView == null)
                return;

            itemView.Initialize();
            _parameterHelper.SetupParameters(reward.Currency, itemView, _parameterHelper.TryExtractParamsFromJson(reward.Params, false));
            // Adding the item view is marshaled to the game's context, like the checkbox default.
            ContextMarshaller.MarshalAsync(View.Game, () => holder.AddChild(itemView));
        }

        private async Task OkClicked()
        {
            // OK, close and back can all arrive; only the first one pays out.
            if (Operation.IsCompleted)
                return;

            _featureClientEvents.PopupEvent(RubyRushPopupName.LastReward, RubyRushPopupEventValue.Click);

            // User info is updated only when the reward carries a user. The balance animation
            // plays only for a positive delta, starting from the OK button's centre, and both are
            // awaited before the operation completes.
            var updatedUser = Operation.Reward?.UpdatedUser;
            if (updatedUser?.User != null)
                await _userInfoHolder.UpdateUserInfoSafe(updatedUser.User).ConfigureAwait(false);
            if (updatedUser?.BalanceDelta > 0)
                await _balancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), updatedUser.BalanceDelta.GetValueOrDefault()).ConfigureAwait(false);

            // The share decision is read before Complete, while the checkbox is still live.
            var share = !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward?.GiftToken) && View.ShareChb.Down;

            Operation.Complete(VoidType.Value);

            // Sharing runs after the popup is done, so a slow share never holds it open.
            if (share)
            {
                // Both share calls pass the gift token and the same coin total the popup
                // displayed.
                if (Operation.IsGoldReward)
                    await _sharingManager.ShareRubyRushGoldReward(Operation.Reward.GiftToken, CoinsAmount).ConfigureAwait(false);
                else
                    await _sharingManager.ShareRubyRushFreeReward(Operation.Reward.GiftToken, CoinsAmount).ConfigureAwait(false);
            }
        }

        protected override void OnStop()
        {
            // The closed event is reported whether the popup ended through OK or close.
            _featureClientEvents.PopupEvent(RubyRushPopupName.LastReward, RubyRushPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
