using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Network.Api.War.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// Runs the war card game: shows the spades held, the turn cost, the timer, the grand prize
    /// and the board of cards won. A deal spends spades on the server and shows its hands (a war
    /// lays further hands); bounty cards won open their prize, and once the whole deck is won the
    /// grand prize is collected and a new round starts. Without spades for a turn the spades offer
    /// opens.
    /// </summary>
    public class WarPopupController : OperationControllerBase<WarPopupOperation, WarPopupView>
    {
        /// <summary>
        /// The deal animation of each hand in a turn: the first, then those a war adds.
        /// </summary>
        private static readonly string[] DealAnimations = { "deal", "deal_second", "deal_third", "deal_fourth" };

        private readonly IWarManager _featureManager;
        private readonly IWarClientEvents _featureClientEvents;
        private bool _isTurning;

        public WarPopupController(WarPopupView view, WarPopupOperation operation,
            IWarManager featureManager, IWarClientEvents featureClientEvents) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(WarPopupName.MainPopup, WarPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.dealBtnClicked += act, act => View.dealBtnClicked -= act, DealClicked);
            SetupEventHandler(act => View.buyBtnSmallClicked += act, act => View.buyBtnSmallClicked -= act, BuyClicked);
            SetupEventHandler(act => View.btnBuyBigClicked += act, act => View.btnBuyBigClicked -= act, BuyClicked);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, ShowState);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            View.Modes_show();
            ShowState();
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WarPopupName.MainPopup, WarPopupEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            if (_isTurning || Operation.IsCompleted)
                return;
            _featureClientEvents.PopupEvent(WarPopupName.MainPopup, WarPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<WarInfoOperation>();
        }

        /// <summary>
        /// Opens the spades offer; after a purchase the state is taken again from the server.
        /// </summary>
        private async Task BuyClicked()
        {
            if (await Operation.Context.StartChildOperation<WarOutOfSpadesOperation, bool>().ConfigureAwait(false))
                await _featureManager.Refresh().ConfigureAwait(false);
        }

        private void ShowState()
        {
            var state = _featureManager.State;
            View.BalanceTxt.Text = NumberFormatter.FormatCoinsShortRoundDown(state?.Balance ?? 0);
            View.DealTxt.Text = NumberFormatter.FormatCoinsShortRoundDown(state?.TurnCost ?? 0);
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state?.GrandPrize ?? 0);
            View.TimerTxt.Text = _featureManager.TimeToEnd.FormatFeatureTimer();
            ShowBoard(state);
        }

        /// <summary>
        /// Each card won shows silver on the board, a bounty card shows its gift (opened once
        /// won), and a rank or a suit won whole shows its line.
        /// </summary>
        private void ShowBoard(WarStateDTO state)
        {
            var won = WarCards.Won(state);
            var bounty = new HashSet<string>((state?.BountyCards ?? new List<CardDTO>()).Where(c => c != null).Select(WarCards.Key));
            foreach (var suit in WarCards.Suits)
            {
                foreach (var rank in WarCards.Ranks)
                {
                    var key = suit + "_" + rank;
                    var dot = View.FindById("dot_" + key);
                    if (bounty.Contains(key))
                        dot?.SendEventIfNeeded(won.Contains(key) ? "gift_active_static" : "gift_basic");
                    else
                        dot?.SendEventIfNeeded(won.Contains(key) ? "dot_silver_static" : "dot_basic");
                }

                if (WarCards.Ranks.All(rank => won.Contains(suit + "_" + rank)))
                    View.FindById("Line_" + suit)?.SendEventIfNeeded("lineVertical_show_static");
            }

            foreach (var rank in WarCards.Ranks)
            {
                if (WarCards.Suits.All(suit => won.Contains(suit + "_" + rank)))
                    View.FindById("Line_" + rank)?.SendEventIfNeeded("lineHorizontal_show_static");
            }
        }

        private async Task DealClicked()
        {
            var state = _featureManager.State;
            if (_isTurning || state == null)
                return;

            if ((state.Balance ?? 0) < (state.TurnCost ?? 0))
            {
                await BuyClicked().ConfigureAwait(false);
                return;
            }

            _isTurning = true;
            try
            {
                View.dealBtn_dis();
                var reward = await _featureManager.Turn().ConfigureAwait(false);
                if (reward == null)
                    return;

                await ShowHands(reward.Hands ?? new List<TurnResultDTO>()).ConfigureAwait(false);
                ShowState();
                await ShowRewards(reward.Rewards ?? new List<TurnRewardDTO>()).ConfigureAwait(false);

                if (_featureManager.AllCardsCollected())
                {
                    await Operation.Context.StartChildOperation<WarGrandPrizeOperation>().ConfigureAwait(false);
                    await Operation.Context.StartChildOperation<WarNewRoundOperation>().ConfigureAwait(false);
                    ShowState();
                }
            }
            finally
            {
                View.dealBtn_up();
                _isTurning = false;
            }
        }

        /// <summary>
        /// Lays each hand of the turn and plays its deal as won when it brought cards to the
        /// player.
        /// </summary>
        private async Task ShowHands(List<TurnResultDTO> hands)
        {
            for (int i = 0; i < hands.Count && i < DealAnimations.Length; i++)
            {
                var hand = hands[i];
                if (hand.IsWar == true)
                    _featureClientEvents.PopupEvent(WarPopupName.War, WarPopupEventValue.Displayed);
                View.ShowHand(hand.UserCard, hand.HouseCard);
                var won = hand.CardsWon != null && hand.CardsWon.Count > 0;
                await View.AnimationsController
                    .SendEventAndWait($"animationsController_{DealAnimations[i]}_{(won ? "win" : "lose")}", true)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Each bounty card won opens its prize popup; the rank and suit prizes show as lines on
        /// the board.
        /// </summary>
        private async Task ShowRewards(List<TurnRewardDTO> rewards)
        {
            foreach (var reward in rewards.Where(r => r.Type == WarConstants.PrizeTypes.Bounty))
                await Operation.Context.StartChildOperation<WarBountyCardPrizeOperation>(reward).ConfigureAwait(false);
        }
    }
}
