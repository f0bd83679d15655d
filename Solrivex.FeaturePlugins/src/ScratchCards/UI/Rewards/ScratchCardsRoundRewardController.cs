/*
 * Runs the round reward popup. On initialize it reports the display, routes close, collect and
 * feature end to completing the operation, fills one item per reward, adds the coin delta to the
 * local user balance, stops the background sounds and picks the cocktails-only or the coin layout.
 * OnStartAsync counts the prize text up when coins were won; collect plays the coin flight and the
 * cocktail balance fill before completing; OnStopAsync hides the played card and waits for the
 * popup's hide animation, while OnStop resumes the background sound.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Features.TopPanel;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rewards
{
    public class ScratchCardsRoundRewardController  : OperationControllerBase<ScratchCardsRoundRewardOperation,ScratchCardsRoundRewardView>
    {
        private readonly IScratchCardsManager _featureManager;
        private readonly IScratchCardsClientEvents _featureClientEvents;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IScratchCardsRewardPrizeAnimator _rewardPrizeAnimator;

        public ScratchCardsRoundRewardController(ScratchCardsRoundRewardView view,
            ScratchCardsRoundRewardOperation operation,
            IScratchCardsManager featureManager,
           IScratchCardsClientEvents featureClientEvents,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder,
            IScratchCardsRewardPrizeAnimator rewardPrizeAnimator) :base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _rewardPrizeAnimator = rewardPrizeAnimator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(ScratchCardsPopupName.RoundRewardPopup, ScratchCardsPopupEventValue.Displayed);
            //close
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            //collect
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, OnCollectButtonClicked);
            //end feature
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);


            var rewardsCount = Operation.Reward.Rewards.Count;
            // The item layout is chosen by reward count: 3 rewards send "3" and fill item_0 to
            // item_2, so each index needs a matching item node.
            View.ItemMode.SendEventIfNeeded($"{rewardsCount}");

            for (int i = 0; i < rewardsCount; i++)
            {
                var reward = Operation.Reward.Rewards[i];
                var item = View.ItemMode.FindById($"item_{i}");
                var amountTxt = item.FindById<BitmapTextNode>("amount");
                var count = reward.Count ?? 0;
                var amount = reward.Amount ?? 0;
                // The item state joins symbol and count with an underscore; a null count gives the
                // suffix 0.
                item.SendEventIfNeeded($"{reward.Symbol}_{count}");
                amountTxt.Text = NumberFormatter.FormatCoinsShort2RoundDown(amount, 1000);

            }

            // Prize text starts at zero and is counted up in OnStartAsync.
            View.PrizeTxt.Text = NumberFormatter.Format(0);
            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
            // The local balance is raised here, when the popup opens, not on collect.
            _userInfoHolder.User.Balance += rewardCoins;
            var isNoRewardedCoins = rewardCoins == 0;
            Operation.MainView.soundStates_bgCard_sound_stop_Sync();
            Operation.MainView.soundStates_bg_sound_stop_Sync();
            // The shown balance is the cocktail count before this reward: with State.Cocktails 50
            // and cocktail rewards of 20, 30 is shown and later filled to 50.
            double previousCocktails = GetPreviousCocktails();
            View.BalanceText.Text = NumberFormatter.FormatCoinsShort2RoundDown(previousCocktails, 1000);
            // A zero coin delta selects the cocktails layout with the summed cocktail rewards; any
            // other delta selects the coin layout.
            if (isNoRewardedCoins)
            {
                var rewardCocktails = Operation.Reward.Rewards
                    .Where(p => p.Currency == "scratch_cards_cocktails")
                    .Sum(p => p.Amount ?? 0);
                View.Modes_show_cocktails();
                View.CocktailAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(rewardCocktails, 1000);
            }
            else
            {
                View.Modes_show();
            }


        }
        async Task OnCollectButtonClicked()
        {
            // Events on Modes are blocked first and stay blocked while the animations below run.
            View.Modes.BlockEvents = true;

            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
            var isNoRewardedCoins = rewardCoins == 0;
            if (!isNoRewardedCoins)
            {
                // The coin flight starts at the collect button's center and runs only for a
                // nonzero delta.
                await _dynamicBalancePanelHelper.Show(View.Parent, View.CollectBtn.GetNodeCenter(), rewardCoins);
            }

            await TryToCollectCocktails().ConfigureAwait(false);

            _featureClientEvents.PopupEvent(ScratchCardsPopupName.RoundRewardPopup, ScratchCardsPopupEventValue.Click);
            // Completion comes only after both animations and the click event.
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Skips all animation when cocktail rewards sum to zero or less; otherwise the balance
        /// animation state plays, the wait in milliseconds is parsed from DurationTextAnim's text
        /// (int.Parse throws if it is not an integer), and the balance then fills from the previous
        /// to the current count.
        /// </summary>
        private async Task TryToCollectCocktails()
        {
            var rewardCocktails = Operation.Reward.Rewards
                .Where(p => p.Currency == "scratch_cards_cocktails")
                .Sum(p => p.Amount ?? 0);
            if (rewardCocktails <= 0)
            {
                return;
            }

            View.CocktailBalanceStates.SendEventIfNeeded("coctailBalance_anim");
            var durationAnimInMs = int.Parse(View.DurationTextAnim.Text);
            await GameTimer.Wait(durationAnimInMs).ConfigureAwait(false);

            var state = Operation.Reward.State;
            var nextCocktails = state.Cocktails ?? 0;
            var previousCocktails = GetPreviousCocktails();

            await View.AnimateFillingCocktailsBalance(previousCocktails, nextCocktails)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Current count minus summed cocktail rewards, with null amounts and a null count taken as
        /// zero; for example 50 minus rewards of 15 and 5 gives 30.
        /// </summary>
        private double GetPreviousCocktails()
        {
            var rewardCocktails = Operation.Reward.Rewards
                .Where(p => p.Currency == "scratch_cards_cocktails")
                .Sum(p => p.Amount ?? 0);
            var state = Operation.Reward.State;
            var nextCocktails = state.Cocktails ?? 0;
            var previousCocktails = nextCocktails - rewardCocktails;
            return previousCocktails;
        }
        /// <summary>
        /// Feature end and close complete the operation at once, skipping the collect animations.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }
        public void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // The close event is reported before base teardown, and the background sound resumes
            // after it.
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.RoundRewardPopup, ScratchCardsPopupEventValue.Closed);
            base.OnStop();
            Operation.MainView.soundStates_bg_sound_play_Sync();
        }

        protected  override async Task OnStartAsync()
        {
           await base.OnStartAsync().ConfigureAwait(false);
            var rewardValue = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
            var hasCoinsInReward = rewardValue > 0;
            // One second passes before the prize count-up, which runs only for a positive delta.
            if (hasCoinsInReward)
            {
                await GameTimer.Wait(1000).ConfigureAwait(false);
                await _rewardPrizeAnimator.AnimateBalance(rewardValue, View, View.PrizeTxt).ConfigureAwait(false);
            }
            
        }
        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            var rewardCoins = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
            var isNoRewardedCoins = rewardCoins == 0;
            // The card is hidden before the hide animation is awaited; the hide state follows the
            // same zero-delta rule as the layout choice in OnInitialize.
            Operation.MainView.HideCard(Operation.CardIndex);
            await View.Modes.SendEventAndWait(isNoRewardedCoins ? "hide_cocktails" : "hide").ConfigureAwait(false);
        }

    }
}
