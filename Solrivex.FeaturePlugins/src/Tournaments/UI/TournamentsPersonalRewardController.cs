/*
 * Runs the personal-reward popup for one tournament round. On initialize it reports the popup as
 * displayed, wires the collect button and the manager's EndFeature event, and builds a prize model
 * whose reward nodes go into numbered gift holders. Start and async stop play show and hide states
 * keyed by a reward count taken from the round data. Collecting blocks further input, plays the
 * reward animations, adds the balance delta to the held user, flies non-coin rewards to the inbox
 * and then completes the operation. EndFeature completes the operation at once instead.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.Features.TopPanel;
using MetroLog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using System.Linq;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsPersonalRewardController :
        OperationControllerBase<TournamentsPersonalRewardOperation,
            TournamentsPersonalRewardView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsPersonalRewardController>();
        
        private readonly ITournamentsManager _featureManager;
        private readonly ITournamentsClientEvents _featureClientEvents;
        private readonly ITournamentsPrizeModelCreator _prizeModelCreator;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly DynamicInboxPanelHelper _dynamicInboxPanelHelper;
        private readonly IUserInfoHolder _userInfoHolder;

        /// <summary>
        /// Built in SetupData during initialization; CollectClicked and HideAllRewardTexts read it,
        /// so they depend on OnInitialize having run first.
        /// </summary>
        private TournamentsPrizeModel _prizeModel;

        public TournamentsPersonalRewardController(
            TournamentsPersonalRewardView view,
            TournamentsPersonalRewardOperation operation,
            ITournamentsManager featureManager,
            ITournamentsClientEvents featureClientEvents,
            ITournamentsPrizeModelCreator prizeModelCreator,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            DynamicInboxPanelHelper dynamicInboxPanelHelper,
            IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _prizeModelCreator = prizeModelCreator;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _dynamicInboxPanelHelper = dynamicInboxPanelHelper;
            _userInfoHolder = userInfoHolder;

        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(TournamentsPopupName.PersonalReward, TournamentsPopupEventValue.Displayed);

            SetupEventHandler(act => View.collectBtnClicked += act,
                act => View.collectBtnClicked -= act,
                CollectClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature);

            SetupData();
        }

        private void SetupData()
        {
            var round = Operation.PersonalRoundReward.Round;
            // Goal and SumGoal are nullable on the round; GetValueOrDefault passes 0 when either
            // is missing.
            _prizeModel = _prizeModelCreator.CreateTournamentsModelWithUniversalRewards(
                round.Prize,
                round.Goal.GetValueOrDefault(),
                round.SumGoal.GetValueOrDefault(),
                round.AdditionalRewards);

            // The reward's position in Rewards picks its slots, so the first reward goes to
            // giftHolder_0 and giftTextStates_0, the second to giftHolder_1 and so on.
            var iteration = 0;
            foreach (var reward in _prizeModel.Rewards)
            {
                var coinsPrize = reward;
                var prizeNode = coinsPrize.RewardNode;
                var countText = coinsPrize.Count;
                var state = coinsPrize.IsCoins ? "text_coins" : "text_itemGift";
                
                SetupItemReward(prizeNode, iteration, countText, state);
                iteration++;
            }

            // Only a round whose Step equals 4 switches the gifts to the last-gift state; any
            // other step keeps the default.
            var isTheLastStep = round.Step == 4;
            if (isTheLastStep)
            {
                View.giftsStates_gift_last();
            }
        }

        /// <summary>
        /// Places the reward node in its holder, then sets the matching text mode to the coins or
        /// item state and writes the count into that mode's giftAmount label.
        /// </summary>
        private void SetupItemReward(Node rewardItem, int rewardIndex, string countText, string giftState)
        {
            SetupRewardNode(rewardItem, rewardIndex);

            var textMode = View.Modes.FindById($"giftTextStates_{rewardIndex}");
            textMode.SendEventIfNeeded(giftState);
            var giftAmount = textMode.FindById<BitmapTextNode>("giftAmount");
            giftAmount.Text = countText;
        }

        private void SetupRewardNode(Node rewardItem, int rewardIndex)
        {
            var giftHolder = View.Modes.FindById($"giftHolder_{rewardIndex}");
            // The node is attached through ContextMarshaller with View.Game, not by a direct
            // AddChild call here.
            ContextMarshaller.Marshal(View.Game, () => giftHolder.AddChild(rewardItem));
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The count comes from the round, not from the prize model: a Prize plus two
            // additional rewards gives show_gift_3.
            var rewardsCount = GetRewardsCount();

            View.Modes.SendEventIfNeeded($"show_gift_{rewardsCount}");
        }

        public async Task CollectClicked()
        {
            // Clicks before initialization or start, or while events are blocked, return early.
            // Setting BlockEvents right after makes any repeat click a no-op, so the balance is
            // credited once.
            if (!IsInitialized || !IsStarted || View.Modes.BlockEvents) return;

            View.Modes.BlockEvents = true;

            _featureClientEvents.PopupEvent(TournamentsPopupName.PersonalReward, TournamentsPopupEventValue.Click);

            HideAllRewardTexts();

            // Only the first coins reward, if any, is animated and credited.
            var coinsReward = _prizeModel.Rewards.FirstOrDefault(p => p.IsCoins);
            if (coinsReward != null)
            {
                // Not awaited, so the balance panel starts while this waits before playing the
                // coin animation.
                ShowCoinsAnim(coinsReward).FireAndForget(Log);
                // A null BalanceDelta adds 0. The panel starts from the world position of the coin
                // node's holder child.
                var rewardValue = Operation.PersonalRoundReward.UpdatedUser.BalanceDelta.GetValueOrDefault();
                _userInfoHolder.User.Balance += rewardValue;
                var holder = coinsReward.RewardNode.FindById("holder");
                await _dynamicBalancePanelHelper.Show(
                    View.Parent,
                    holder.GetWorldPosition(),
                    rewardValue,
                    coinType: CoinType.Spiral);
            }

            // Each non-coin reward node flies from its current world position, bounded by its
            // parent's rectangle.
            var flyingViewConfigurations = _prizeModel.Rewards
                .Where(p => !p.IsCoins)
                .Select(p => new InboxFlyingViewConfiguration
                {
                    Holder = View.Parent,
                    FlyingView = p.RewardNode,
                    StartPosition = p.RewardNode.GetWorldPosition(),
                    Bounds = p.RewardNode.Parent.BoundingRect
                }).ToList();

            // The inbox sound and flight run only when at least one non-coin reward exists.
            if (flyingViewConfigurations.Count > 0)
            {
                View.soundStates_inbox_collect_sound_play_Sync(true);
                await _dynamicInboxPanelHelper.ShowWithMultipleViewsWithFlyByArc(
                    flyingViewConfigurations).ConfigureAwait(false);
            }
            
            // Reached after both awaited steps. Because of ConfigureAwait(false), this may run on
            // a different context than the click.
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Waits GameTimer.Wait(600), then sends "anim" to the reward node's Modes child.
        /// </summary>
        private async Task ShowCoinsAnim(TournamentsReward coinsReward)
        {
            await GameTimer.Wait(600).ConfigureAwait(false);
            var modesNode = coinsReward.RewardNode.FindById("Modes");
            modesNode.SendEventIfNeeded("anim");
        }
        
        /// <summary>
        /// Plays anim_gift_N with N equal to Rewards.Count, then moves each giftTextStates_i to the
        /// animated variant of its coins or item text.
        /// </summary>
        private void HideAllRewardTexts()
        {
            View.Modes.SendEventIfNeeded($"anim_gift_{_prizeModel.Rewards.Count}");
            for (int i = 0; i < _prizeModel.Rewards.Count; i++)
            {
                var rewardMode = View.FindById($"giftTextStates_{i}");
                var reward = _prizeModel.Rewards[i];
                rewardMode.SendEventIfNeeded(reward.IsCoins ? "text_coins_anim" : "text_itemGift_anim");
            }
        }
        
        /// <summary>
        /// Completes the operation without crediting any reward.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // The closed event is reported before the base stop runs.
            _featureClientEvents.PopupEvent(TournamentsPopupName.PersonalReward, TournamentsPopupEventValue.Closed);
            base.OnStop();
        }

        protected override async Task OnStopAsync()
        {
            // The base stop is awaited before the hide state plays and is waited on.
            await base.OnStopAsync().ConfigureAwait(false);
            
            var rewardsCount = GetRewardsCount();
            await View.Modes.SendEventAndWait($"hide_gift_{rewardsCount}").ConfigureAwait(false);
        }

        /// <summary>
        /// Counts AdditionalRewards (null counts as 0) plus one if Prize has a value. With no prize
        /// and null additional rewards the result is 0, which gives show_gift_0.
        /// </summary>
        private int GetRewardsCount()
        {
            var count = 0;
            var round = Operation.PersonalRoundReward.Round;
            var additionRewards = round.AdditionalRewards;
            if (additionRewards != null)
            {
                count += additionRewards.Count;
            }
            if (round.Prize.HasValue)
            {
                count += 1;
            }
            return count;
        }
    }
}
