/*
 * Shows a tournament reward popup whose intro and outro animation, and sound length, depend on the
 * player's final place. Setup fills the prize text and gift slots from the operation's reward.
 * Each cut reward gets two nodes in its slot: one that stays, and a duplicate kept in a list.
 * Collect or close adds the balance delta to the user's balance, animates the coins, flies the
 * duplicates to the inbox, then completes the operation. A manager EndFeature event completes it
 * at once without crediting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.Features.Common;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Tournament.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsCreditingController : SoundOperationControllerBase<TournamentsCreditingOperation, TournamentsCreditingView>
    {
        /// <summary>
        /// Second copies of each reward node, filled in SetupData and consumed in CollectClicked as
        /// the views that fly to the inbox.
        /// </summary>
        private readonly List<Node> _duplicateRewardNodes = new List<Node>();
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly DynamicInboxPanelHelper _dynamicInboxPanelHelper;

        private readonly ITournamentsManager _featureManager;
        private readonly ITournamentsClientEvents _featureClientEvents;
        private readonly ITournamentsPrizeModelCreator _prizeModelCreator;
        private readonly IUserInfoHolder _userInfoHolder;

        public TournamentsCreditingController(TournamentsCreditingView view, TournamentsCreditingOperation operation, IAppState appState,
            ILifetimeScope lifetimeScope, IControllerRegistry controllerRegistry,
            ITournamentsManager featureManager, ITournamentsClientEvents featureClientEvents,
            ITournamentsPrizeModelCreator prizeModelCreator, IUserInfoHolder userInfoHolder,
            DynamicBalancePanelHelper dynamicBalancePanelHelper, DynamicInboxPanelHelper dynamicInboxPanelHelper)
            : base(view, operation, appState, lifetimeScope, controllerRegistry)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _prizeModelCreator = prizeModelCreator;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _dynamicInboxPanelHelper = dynamicInboxPanelHelper;
        }

        /// <summary>
        /// SetupData runs before the sound settings are read, and base.OnInitialize is called last,
        /// after SoundDuration, FadeDuration and the background volume are set.
        /// </summary>
        protected override void OnInitialize()
        {
            _featureClientEvents.PopupEvent(TournamentsPopupName.Crediting, TournamentsPopupEventValue.Displayed);

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CollectClicked);
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

            SetupData();

            // A missing reward chain gives place 0, which still passes the <= 3 test. So places 0
            // to 3 pick "show_place_0" to "show_place_3", and place 5 picks "show_place_another".
            var tournamentPlace = Operation.TournamentReward?.UserTournamentHistory?.Prize?.Place ?? 0;
            var showState = tournamentPlace <= 3 ? $@"show_place_{tournamentPlace}" : @"show_place_another";
            var state = View.Modes.StateMachine.GetChildState(showState);
            // The sound lasts as long as the chosen state's enter animation, which must be an
            // interval action for this cast to succeed.
            SoundDuration = ((Pulse.Actions.Interval.AbstractIntervalAction) state.EnterAction).Duration;
            FadeDuration = 200;
            BackgroundVolumeDuringSound = 0.3f;

            base.OnInitialize();
        }

        /// <summary>
        /// Both the close and collect buttons end here, so closing the popup also credits the
        /// reward.
        /// </summary>
        public async Task CollectClicked()
        {
            if (!IsInitialized
                || !IsStarted
                || View.Modes.BlockEvents)
                return;

            // Set before the first await, so a second click during the animations fails the guard
            // above and cannot credit twice.
            View.Modes.BlockEvents = true;

            _featureClientEvents.PopupEvent(TournamentsPopupName.Crediting, TournamentsPopupEventValue.Click);

            var tournamentPrize = Operation.TournamentReward.UserTournamentHistory.Prize;
            if (tournamentPrize.Prize != null)
            {
                // Added to the locally held user only when a coin prize exists. A null UpdatedUser
                // adds 0 but still plays the balance animation.
                var rewardValue = Operation.TournamentReward.UpdatedUser?.BalanceDelta ?? 0;
                _userInfoHolder.User.Balance += rewardValue;
                await _dynamicBalancePanelHelper.Show(View.Parent,
                    View.CollectBtn.GetNodeCenter(),
                    rewardValue);
            }

            var flyingViewConfigurations =
                _duplicateRewardNodes.Select(p => new InboxFlyingViewConfiguration
                {
                    Holder = View.Parent,
                    FlyingView = p,
                    StartPosition = p.GetWorldPosition()
                })
                    .ToList();

            // With no duplicate reward nodes the inbox animation is skipped and the operation
            // completes straight after the balance step.
            if (flyingViewConfigurations.Count > 0)
            {
                await _dynamicInboxPanelHelper.ShowWithMultipleViews(flyingViewConfigurations, 2000, 500).ConfigureAwait(false);
            }

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStart()
        {
            base.OnStart();
            var tournamentPlace = Operation.TournamentReward?.UserTournamentHistory?.Prize?.Place ?? 0;
            var showState = tournamentPlace <= 3 ? $@"show_place_{tournamentPlace}" : @"show_place_another";
            View.Modes.SendEventIfNeeded(showState);
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            // Mirrors OnStart: place 1 sends "hide_place_1" and place 7 sends
            // "hide_place_another". This waits for the hide animation after the base stop has
            // finished.
            var tournamentPlace = Operation.TournamentReward.UserTournamentHistory?.Prize?.Place ?? 0;
            var hideState = tournamentPlace <= 3 ? $@"hide_place_{tournamentPlace}" : @"hide_place_another";
            await View.Modes.SendEventAndWait(hideState).ConfigureAwait(false);
        }

        /// <summary>
        /// For example, two cut rewards fill giftHolder_0 and giftHolder_1, set their text states,
        /// and switch the gift layout to "gifts_2".
        /// </summary>
        private void SetupData()
        {
            var userTournamentHistoryDto = Operation.TournamentReward.UserTournamentHistory;
            var prize = userTournamentHistoryDto.Prize;

            if (prize.Prize != null)
            {
                // The win text is set only when there is a coin prize. Otherwise it keeps whatever
                // the view already shows.
                View.WinText.Text = NumberFormatter.FormatCoinsShort2RoundDown(prize.Prize.Value, 1_000_000_000);
            }

            var tournamentsRewards = _prizeModelCreator.CreateCutTournamentRewards(prize.AdditionalRewards);
            for (var i = 0; i < tournamentsRewards.Count; i++)
            {
                var tournamentsReward = tournamentsRewards[i];

                SetupItemReward(tournamentsReward.RewardNode, i, tournamentsReward.Count, @"text_itemGift");

                TryToDuplicateRewardNode(tournamentsReward, i);
            }

            View.GiftStates.SendEventIfNeeded($@"gifts_{tournamentsRewards.Count}");
        }

        /// <summary>
        /// The duplicate goes into the same holder as the displayed reward, and is also recorded in
        /// the list so CollectClicked can fly it from its world position.
        /// </summary>
        private void TryToDuplicateRewardNode(TournamentsReward tournamentsReward, int i)
        {
            var rewardNode = _prizeModelCreator.CreateCutRewardNode(tournamentsReward.AdditionalReward);
            _duplicateRewardNodes.Add(rewardNode);

            SetupRewardNode(rewardNode, i);
        }

        private void SetupItemReward(Node rewardItem, int rewardIndex, string countText, string giftState)
        {
            SetupRewardNode(rewardItem, rewardIndex);

            var giftCoinText = View.Modes.FindById($@"giftTextStates_{rewardIndex}");
            giftCoinText.SendEventIfNeeded(giftState);

            var amountText = giftCoinText.FindById<BitmapTextNode>(@"giftAmount");
            amountText.Text = countText;
        }

        /// <summary>
        /// AddChild is marshalled onto the game's context rather than run directly from the caller.
        /// </summary>
        private void SetupRewardNode(Node rewardItem, int rewardIndex)
        {
            var giftHolder = View.Modes.FindById($@"giftHolder_{rewardIndex}");

            ContextMarshaller.Marshal(View.Game, () => { giftHolder.AddChild(rewardItem); });
        }

        /// <summary>
        /// Ends the popup without running CollectClicked, so no balance is added and nothing flies
        /// to the inbox.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(TournamentsPopupName.Crediting, TournamentsPopupEventValue.Closed);

            base.OnStop();
        }
    }
}
