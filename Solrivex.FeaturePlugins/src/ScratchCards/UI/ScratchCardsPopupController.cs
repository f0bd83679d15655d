/*
 * Runs the scratch cards popup. OnInitialize subscribes the popup's buttons and the manager's
 * events, builds the current round's map and draws the state; OnStartAsync may then run the
 * tutorial once. Playing a card and collecting a full round both go through OpenCard, which asks
 * the server, lays the returned card over its item, waits until it is scratched off and opens the
 * reward popup. The _isBusy flag is shared by the click handlers and keeps them out for the whole
 * of that sequence. Each round map keeps its click subscriptions in a separate list, which is
 * dropped whenever a new map replaces the old one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.FeaturePlugins.ScratchCards.UI.Rewards;
using Solrivex.FeaturePlugins.ScratchCards.UI.Rounds;
using Solrivex.FeaturePlugins.ScratchCards.ViewFactory;
using Solrivex.Network.Api.ScratchCards.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    /// <summary>
    /// Runs the scratch cards game. Each round shows three cards bought with cocktails and a
    /// fourth that opens once the round's progress is full. A bought card is opened on the server,
    /// laid over its item with the symbols it holds, and scratched off (or revealed at once); its
    /// reward then shows. Collecting the fourth card ends the round: the next one is announced, or
    /// after the last round the player is asked to play again and the next cycle starts.
    /// </summary>
    public class ScratchCardsPopupController : OperationControllerBase<ScratchCardsPopupOperation, ScratchCardsPopupView>
    {
        /// <summary>
        /// The free card that the round's progress opens.
        /// </summary>
        private const int RoundCardIndex = ScratchCardsConstants.CardsCount - 1;

        private readonly IScratchCardsManager _featureManager;
        private readonly IScratchCardsClientEvents _featureClientEvents;
        private readonly IScratchCardsViewFactory _scratchCardsViewFactory;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;
        /// <summary>
        /// Disposers of the current round map's click subscriptions. The list is emptied before
        /// each new map is built and when the controller stops, so the buttons of a replaced map no
        /// longer reach PlayCard or Reveal.
        /// </summary>
        private readonly List<DisposeAction> _roundHandlers = new List<DisposeAction>();
        /// <summary>
        /// Set by OpenCard from the server call until the reward popup closes. CloseClicked,
        /// PlayCard and ProgressClicked return at once while it is set, so a second card cannot be
        /// opened in the middle of a sequence.
        /// </summary>
        private bool _isBusy;

        public ScratchCardsPopupController(ScratchCardsPopupView view, ScratchCardsPopupOperation operation,
            IScratchCardsManager featureManager, IScratchCardsClientEvents featureClientEvents,
            IScratchCardsViewFactory scratchCardsViewFactory, IClientProperties clientProperties,
            IStoredProperties storedProperties) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _scratchCardsViewFactory = scratchCardsViewFactory;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.MainPopup, ScratchCardsPopupEventValue.Displayed);
            View.Tutorial.SetCompletable(Operation);

            // Close, progress updates, feature end and view updates take plain actions; the other
            // buttons take Task-returning handlers.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => View.balanceBtnClicked += act, act => View.balanceBtnClicked -= act, BalanceClicked);
            SetupEventHandler(act => View.grandPrizeBtnClicked += act, act => View.grandPrizeBtnClicked -= act, View.ShowGrandPrizeTooltip);
            // Every ProgressUpdate from the manager redraws the whole state, while each Updated of
            // the view redraws only the timer.
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, ShowState);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
            SetupActionEventHandler(act => View.Updated += act, act => View.Updated -= act, ShowTimer);

            // CreateRound has to run before ShowState: ShowState fills the round map through
            // View.CurrentRound and skips it while that is still null.
            CreateRound();
            ShowState();
            View.Modes_show();
            View.soundStates_bg_sound_play();
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            var tutorialEnabled = _clientProperties.Get(ScratchCardsConstants.ClientProperties.Tutorial.Enabled, false);
            // The tutorial runs only when the client property enables it and the stored flag is
            // not yet set.
            if (!tutorialEnabled || _storedProperties.GetClientProperty(ScratchCardsConstants.StoredProperties.TutorialShown, false))
                return;
            // The flag is saved before the tutorial starts, so a tutorial that is left midway is
            // not shown again on the next opening.
            await _storedProperties.SavePropertySafe(ScratchCardsConstants.StoredProperties.TutorialShown, "true").ConfigureAwait(false);
            await View.Tutorial.StartTutorial().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            // Round subscriptions are kept in their own list, apart from the handlers set up in
            // OnInitialize, so they are released here.
            DisposeRoundHandlers();
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.MainPopup, ScratchCardsPopupEventValue.Closed);
            base.OnStop();
        }

        public void CloseClicked()
        {
            // Ignored while a card is being opened or once the operation has completed.
            if (_isBusy || Operation.IsCompleted)
                return;
            // While the tutorial runs, close ends only the tutorial and the popup stays open.
            if (View.Tutorial.TutorialStarted)
            {
                View.Tutorial.TutorialClose();
                return;
            }
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.MainPopup, ScratchCardsPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }

        private void EndFeature()
        {
            // The check keeps Complete from being called a second time when the player has already
            // closed the popup.
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<ScratchCardsInfoOperation>();
        }

        private Task BalanceClicked()
        {
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.MainPopup, ScratchCardsPopupEventValue.CocktailsClicked);
            return View.ShowBalanceTooltip();
        }

        /// <summary>
        /// Opens the cocktails offer; after a purchase the state is taken again from the server.
        /// </summary>
        private async Task BuyClicked()
        {
            // The offer returns true only after a purchase, and only then is the state fetched
            // again.
            var bought = await Operation.Context.StartChildOperation<ScratchCardsOutOfCocktailsOperation, bool>().ConfigureAwait(false);
            if (bought)
                await _featureManager.Refresh().ConfigureAwait(false);
        }

        private void ShowTimer()
        {
            // Called on each view update, so the countdown follows the manager's TimeToEnd.
            View.TimerText.Text = _featureManager.TimeToEnd.FormatFeatureTimer();
        }

        private void ShowState()
        {
            var state = _featureManager.State;
            // Nothing is drawn until the manager holds a state.
            if (state == null)
                return;
            View.BalanceText.Text = NumberFormatter.FormatCoinsShortRoundDown(state.Cocktails ?? 0);
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state.GrandPrize ?? 0);
            // Missing counts show as 0: round 2 of 5 reads "2/5", and with no total it reads
            // "2/0".
            View.RoundText.Text = $"{state.CurrentRound ?? 0}/{state.TotalRounds ?? 0}";
            View.CurrentRound?.ShowState(state.CurrentRoundState, _featureManager.PayTableMap);
            ShowTimer();
        }

        /// <summary>
        /// Null counts are read as 0. Round 3 of 3 is the last and round 2 of 3 is not; with both
        /// counts missing, 0 &gt;= 0 also counts as last. A null state is never last.
        /// </summary>
        private static bool IsLastRound(ScratchCardsStateDTO state) =>
            state != null && (state.CurrentRound ?? 0) >= (state.TotalRounds ?? 0);

        /// <summary>
        /// Builds the map of the current round and takes the clicks of its items.
        /// </summary>
        private void CreateRound()
        {
            // The old map's handlers are dropped before the view builds the new map.
            DisposeRoundHandlers();
            View.CreateRound(IsLastRound(_featureManager.State));
            var round = View.CurrentRound;
            if (round == null)
                return;

            // Only items 0 to 2 take play, reveal, pay table and tooltip clicks. The card at
            // RoundCardIndex opens through the progress button instead, and only items 1 and 2
            // have a bigger prize tooltip.
            RoundHandler(act => round.item_0playBtnClicked += act, act => round.item_0playBtnClicked -= act, () => PlayCard(0));
            RoundHandler(act => round.item_1playBtnClicked += act, act => round.item_1playBtnClicked -= act, () => PlayCard(1));
            RoundHandler(act => round.item_2playBtnClicked += act, act => round.item_2playBtnClicked -= act, () => PlayCard(2));
            RoundHandler(act => round.item_0revealBtnClicked += act, act => round.item_0revealBtnClicked -= act, () => Reveal(0));
            RoundHandler(act => round.item_1revealBtnClicked += act, act => round.item_1revealBtnClicked -= act, () => Reveal(1));
            RoundHandler(act => round.item_2revealBtnClicked += act, act => round.item_2revealBtnClicked -= act, () => Reveal(2));
            RoundHandler(act => round.item_0paytableBtnClicked += act, act => round.item_0paytableBtnClicked -= act, PayTableClicked);
            RoundHandler(act => round.item_1paytableBtnClicked += act, act => round.item_1paytableBtnClicked -= act, PayTableClicked);
            RoundHandler(act => round.item_2paytableBtnClicked += act, act => round.item_2paytableBtnClicked -= act, PayTableClicked);
            // The lambda reads round.ScratchTooltipStates when the button is clicked, not when the
            // handler is subscribed.
            RoundHandler(act => round.item_0scratchTooltipBtnClicked += act, act => round.item_0scratchTooltipBtnClicked -= act, () => ItemTooltip(round.ScratchTooltipStates, 0));
            RoundHandler(act => round.item_1scratchTooltipBtnClicked += act, act => round.item_1scratchTooltipBtnClicked -= act, () => ItemTooltip(round.ScratchTooltipStates, 1));
            RoundHandler(act => round.item_2scratchTooltipBtnClicked += act, act => round.item_2scratchTooltipBtnClicked -= act, () => ItemTooltip(round.ScratchTooltipStates, 2));
            RoundHandler(act => round.item_0keyBtnClicked += act, act => round.item_0keyBtnClicked -= act, () => ItemTooltip(round.LockTooltipsStates, 0));
            RoundHandler(act => round.item_1keyBtnClicked += act, act => round.item_1keyBtnClicked -= act, () => ItemTooltip(round.LockTooltipsStates, 1));
            RoundHandler(act => round.item_2keyBtnClicked += act, act => round.item_2keyBtnClicked -= act, () => ItemTooltip(round.LockTooltipsStates, 2));
            RoundHandler(act => round.item_1biggerPrizeBtnClicked += act, act => round.item_1biggerPrizeBtnClicked -= act, () => ItemTooltip(round.BiggerPrizeTooltipStates, 1));
            RoundHandler(act => round.item_2biggerPrizeBtnClicked += act, act => round.item_2biggerPrizeBtnClicked -= act, () => ItemTooltip(round.BiggerPrizeTooltipStates, 2));
            RoundHandler(act => round.progressBtnClicked += act, act => round.progressBtnClicked -= act, ProgressClicked);
        }

        private void RoundHandler(Action<Action> subscribe, Action<Action> unsubscribe, Func<Task> handler)
        {
            // Each wrapped subscription is kept so that DisposeRoundHandlers can undo it.
            _roundHandlers.Add(CreateSafeEventHandler(subscribe, unsubscribe, handler));
        }

        private void DisposeRoundHandlers()
        {
            foreach (var handler in _roundHandlers)
                handler.Dispose();
            // Clearing after disposing means a later call, such as OnStop after a CreateRound,
            // does not dispose the same handlers again.
            _roundHandlers.Clear();
        }

        private Task ItemTooltip(Pulse.Scene.Node states, int cardIndex)
        {
            // The event names are built from the index: card 1 uses "tooltip_item_1_show" and
            // "tooltip_item_1_hide".
            return View.ShowTooltip($"tooltip_item_{cardIndex}_show", $"tooltip_item_{cardIndex}_hide", states);
        }

        private async Task PayTableClicked()
        {
            // The tutorial steps bracket the pay table popup, and the second step waits until that
            // popup has closed.
            await View.Tutorial.ProcessToTutorial14().ConfigureAwait(false);
            await Operation.Context.StartChildOperation<ScratchCardsPayTableOperation>(_featureManager.State).ConfigureAwait(false);
            await View.Tutorial.ProcessToTutorial15().ConfigureAwait(false);
        }

        private Task Reveal(int cardIndex)
        {
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.MainPopup, ScratchCardsPopupEventValue.ScratchAllClicked);
            // Only a card already laid over the item is revealed; for an empty item the click is
            // only reported. RevealAll completes card.Scratched, which releases the wait in
            // OpenCard.
            View.CurrentRound?.Cards[cardIndex]?.RevealAll();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Buys a card with cocktails and opens it; without cocktails enough the offer opens.
        /// </summary>
        private async Task PlayCard(int cardIndex)
        {
            // ElementAtOrDefault yields null for an index past the round's cards, so such a click
            // is dropped just like a click while busy.
            var card = _featureManager.State?.CurrentRoundState?.Cards?.ElementAtOrDefault(cardIndex);
            if (_isBusy || card == null)
                return;
            // With 3 cocktails and a price of 5, the offer opens instead and nothing is bought;
            // after a purchase the player has to click again. A null price counts as 0, so that
            // card is always affordable.
            if ((_featureManager.State.Cocktails ?? 0) < (card.Price ?? 0))
            {
                await BuyClicked().ConfigureAwait(false);
                return;
            }

            _featureClientEvents.PopupEvent(ScratchCardsPopupName.MainPopup, ScratchCardsPopupEventValue.Click);
            await View.Tutorial.ProcessToTutorial6().ConfigureAwait(false);
            await OpenCard(cardIndex, () => _featureManager.ScratchCard(cardIndex)).ConfigureAwait(false);
        }

        /// <summary>
        /// A full round's progress collects the fourth card and ends the round; before that the
        /// button tells how far the round is.
        /// </summary>
        private async Task ProgressClicked()
        {
            var round = _featureManager.State?.CurrentRoundState;
            if (_isBusy || round == null)
                return;
            // Progress below the goal, such as 4 of 10, only shows the progress tooltip. A null
            // goal counts as 0, so any progress is then full.
            if ((round.RoundProgress ?? 0) < (round.RoundGoal ?? 0))
            {
                await View.ShowTooltip("tooltip_show", "tooltip_hide", View.CurrentRound.TooltipProgressStates).ConfigureAwait(false);
                return;
            }

            // The round reward carries the state that follows it, and StartNextRound uses that
            // state; nothing follows when the server refused.
            var reward = await OpenCard(RoundCardIndex, _featureManager.CollectRoundReward).ConfigureAwait(false);
            if (reward != null)
                await StartNextRound(reward.State).ConfigureAwait(false);
        }

        /// <summary>
        /// Asks the server to open a card, lays it over its item, waits until it is scratched off
        /// and shows its reward. Null when the server refused.
        /// </summary>
        private async Task<ScratchCardsRewardDTO> OpenCard(int cardIndex, Func<Task<ScratchCardsRewardDTO>> open)
        {
            // The busy flag and the disabled buttons come before the server call, so clicks during
            // the await are dropped.
            _isBusy = true;
            View.ChangeButtonsStates(false);
            try
            {
                var reward = await open().ConfigureAwait(false);
                // A refusal still passes through finally, which gives the buttons and the flag
                // back.
                if (reward == null)
                    return null;

                var round = View.CurrentRound;
                var symbols = reward.OpenedCardInfo?.Symbols;
                // A card is laid only when its item has a card holder and the server sent symbols.
                // Otherwise the reward popup opens at once, with no scratching.
                var card = round.HasCardHolder(cardIndex) && symbols != null ? _scratchCardsViewFactory.CreateCard(cardIndex) : null;
                if (card != null)
                {
                    // Symbols go in before Initialize and before SetCard, so the icons already sit
                    // hidden in their holders when the card is laid.
                    card.SetSymbols(symbols, _scratchCardsViewFactory.CreateIcon);
                    card.Initialize();
                    // SetCard disposes any card that was laid at this index before.
                    round.SetCard(cardIndex, card);
                    View.ShowCard(cardIndex);
                    await View.ShowCells(cardIndex).ConfigureAwait(false);
                    await View.Tutorial.ProcessToTutorial7().ConfigureAwait(false);
                    // Waits until every cell is scratched off or Reveal is clicked.
                    await card.Scratched.ConfigureAwait(false);
                    await View.Tutorial.ProcessToTutorial8().ConfigureAwait(false);
                }

                // The reward popup gets the main view and the card index, and this call waits
                // until that popup closes.
                await Operation.Context.StartChildOperation<ScratchCardsRoundRewardOperation>(reward, View, cardIndex).ConfigureAwait(false);
                // The tutorial goes on by its own timers from here.
                _ = View.Tutorial.ProcessToTutorial9();
                return reward;
            }
            finally
            {
                // During the tutorial its last step gives the buttons back.
                if (!View.Tutorial.TutorialStarted)
                    View.ChangeButtonsStates(true);
                // The flag is cleared in finally, so even a failing server call does not leave
                // every click blocked.
                _isBusy = false;
            }
        }

        /// <summary>
        /// After the last round the player is asked to play again and the next cycle starts;
        /// otherwise the next round is announced. Either way its map is built.
        /// </summary>
        private async Task StartNextRound(ScratchCardsStateDTO state)
        {
            // Only Finished == true leads to play again and a new cycle; null or false announces
            // the round given in the state, and a null state announces round 0.
            if (state?.Finished == true)
            {
                await Operation.Context.StartChildOperation<ScratchCardsPlayAgainOperation>(View).ConfigureAwait(false);
                await _featureManager.StartNextCycle().ConfigureAwait(false);
            }
            else
            {
                await Operation.Context.StartChildOperation<ScratchCardsNewRoundOperation>(state?.CurrentRound ?? 0, View).ConfigureAwait(false);
            }

            // CreateRound decides the last-round map from the manager's current State, not from
            // the state passed in.
            CreateRound();
            ShowState();
        }
    }
}
