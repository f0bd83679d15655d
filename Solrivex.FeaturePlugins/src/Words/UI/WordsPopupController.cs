/*
 * Drives the words popup from the feature manager's state, which every method reads afresh rather
 * than caching. OnInitialize wires the view's buttons and the manager's InfoUpdated and EndFeature
 * events. InfoUpdated redraws the grand prize, bag counters, duplicate progress and the shown
 * board through ShowState and ShowBoard. Opening a bag calls the manager, redraws the table at the
 * board in play, may show a hidden-prize popup, then runs GivePrizes, which claims rewards one
 * request at a time until nothing is left. The _isBusy flag covers that whole sequence, so bag
 * clicks and closing are ignored until it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Words.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    /// <summary>
    /// Runs the words game: the boards of words to fill, the five bags held by rank, the
    /// duplicate letters' progress and the grand prize. Opening a bag lays its letters on the
    /// boards; every word filled is rewarded, then every board filled, then the whole event, and
    /// the duplicate letters give their prize once their progress is full.
    /// </summary>
    public class WordsPopupController : OperationControllerBase<WordsPopupOperation, WordsPopupView>
    {
        /// <summary>
        /// Bag ranks run from blue (1) to gold (5).
        /// </summary>
        private const int BagRanks = 5;

        private readonly IWordsManager _featureManager;
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// The table view currently added to TableHolder_0, kept so the next ShowBoard can remove
        /// and dispose it.
        /// </summary>
        private WildWordsplayTableSceneViewBase _table;
        /// <summary>
        /// Subscription to the current table's lock button, disposed whenever that table is
        /// replaced or the controller stops.
        /// </summary>
        private DisposeAction _tableHandler;
        /// <summary>
        /// Index of the board on screen, clamped by ShowBoard; it can differ from the board in play
        /// while the player browses with the arrows.
        /// </summary>
        private int _shownBoard;
        /// <summary>
        /// Set for the whole of OpenBag, so CloseClicked and further OpenBag calls return at once
        /// while letters and prizes are processed.
        /// </summary>
        private bool _isBusy;

        public WordsPopupController(WordsPopupView view, WordsPopupOperation operation, IWordsManager featureManager,
            IWordsClientEvents featureClientEvents, IViewFactory viewFactory, ICelebrateWithFriendsService celebrateWithFriendsService,
            IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService, IPriceFormatter priceFormatter)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _featureClientEvents.PopupEvent(WordsPopupName.MainPopup, WordsPopupEventValue.Displayed);

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => View.progressBtnClicked += act, act => View.progressBtnClicked -= act, View.ShowProgressTooltip);
            SetupActionEventHandler(act => View.grandPrizeTooltipBtnClicked += act, act => View.grandPrizeTooltipBtnClicked -= act, View.ShowGrandPrizeTooltip);
            SetupActionEventHandler(act => View.boardRewardTooltipBtnClicked += act, act => View.boardRewardTooltipBtnClicked -= act, View.ShowBoardTooltip);
            SetupActionEventHandler(act => View.terminalRewardTooltipBtnClicked += act, act => View.terminalRewardTooltipBtnClicked -= act, View.ShowTerminalTooltip);
            // Each bag button passes its rank, matching the ranks 1 to 5 that ShowState uses to
            // find bag_{rank}_btn.
            SetupEventHandler(act => View.bag_1_btnClicked += act, act => View.bag_1_btnClicked -= act, () => OpenBag(1));
            SetupEventHandler(act => View.bag_2_btnClicked += act, act => View.bag_2_btnClicked -= act, () => OpenBag(2));
            SetupEventHandler(act => View.bag_3_btnClicked += act, act => View.bag_3_btnClicked -= act, () => OpenBag(3));
            SetupEventHandler(act => View.bag_4_btnClicked += act, act => View.bag_4_btnClicked -= act, () => OpenBag(4));
            SetupEventHandler(act => View.bag_5_btnClicked += act, act => View.bag_5_btnClicked -= act, () => OpenBag(5));
            // The arrows step one board from the shown board; ShowBoard clamps the index, so
            // stepping past either end just redraws the end board.
            SetupActionEventHandler(act => View.backBoardBtnClicked += act, act => View.backBoardBtnClicked -= act, () => ShowBoard(_shownBoard - 1));
            SetupActionEventHandler(act => View.nextBoardBtnClicked += act, act => View.nextBoardBtnClicked -= act, () => ShowBoard(_shownBoard + 1));
            SetupActionEventHandler(act => _featureManager.InfoUpdated += act, act => _featureManager.InfoUpdated -= act, ShowState);
            // Ending the feature closes through the same path as the close button, so the busy and
            // completed checks apply to it too.
            SetupEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, CloseClicked);

            View.Modes_show();
            View.soundsController_soundsController_bg_play();
            // Must be set before ShowState, which ends by drawing _shownBoard.
            _shownBoard = CurrentBoardIndex();
            ShowState();
        }

        protected override Task OnInitializeAsync()
        {
            // The price needs the formatter prepared, which is asynchronous, so the buy button is
            // filled here rather than in OnInitialize.
            return SetupBuyBtn();
        }

        protected override void OnStop()
        {
            // Null when no board was ever drawn.
            _tableHandler?.Dispose();
            base.OnStop();
        }

        /// <summary>
        /// Closes the screen as the back key does: once, telling it is closed, then the friends'
        /// celebrations are looked up.
        /// </summary>
        private Task CloseClicked()
        {
            // Closing is blocked during a bag opening, and the completed check keeps a second
            // close (the button and EndFeature both) from completing and reporting twice.
            if (_isBusy || Operation.IsCompleted)
                return Task.CompletedTask;
            Operation.Complete(VoidType.Value);
            _featureClientEvents.PopupEvent(WordsPopupName.MainPopup, WordsPopupEventValue.Closed);
            // The operation is already completed when the friends' lookup starts; the returned
            // task covers only the lookup.
            return CelebrateWithFriendsIfNeeded();
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<WordsInfoOperation>();
        }

        private async Task SetupBuyBtn()
        {
            var option = _featureManager.State?.PaymentOptionWrapper?.PaymentOption;
            // Without a payment option the price, loyalty and amount texts stay as the view has
            // them.
            if (option == null)
                return;
            // Prepare is awaited before SetupLocalPriceSafe, so the formatter has been prepared
            // for this option when its price is formatted.
            await _priceFormatter.Prepare(new List<PaymentOptionBase> { option }).ConfigureAwait(false);
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints, 2);
            View.Amount.Text = NumberFormatter.FormatCoinsShortRoundDown(option.EndValue);
        }

        /// <summary>
        /// Buys the offer of bags; its success handler takes the new state.
        /// </summary>
        private async Task BuyClicked()
        {
            // The wrapper is read once, so the option, source and id passed to Purchase come from
            // the same state even if State is replaced during the await.
            var wrapper = _featureManager.State?.PaymentOptionWrapper;
            if (wrapper?.PaymentOption == null)
                return;

            _featureClientEvents.PopupEvent(WordsPopupName.PersonalOffer, WordsPopupEventValue.Buy);
            // Both scopes last until Purchase completes: a spinner covers the view, and
            // WordsPurchaseSuccessHandler is set as the success handler for that time.
            using (Operation.Context.ViewContext.SpinningSection())
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(WordsPurchaseSuccessHandler)))
            {
                await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The board played now: the first not yet rewarded, or the last one.
        /// </summary>
        private int CurrentBoardIndex()
        {
            var boards = _featureManager.State?.Boards ?? new List<WordsBoardDTO>();
            // Rewarded is nullable, so a board with no value counts as not rewarded.
            var index = boards.FindIndex(board => board.Rewarded != true);
            // When every board is rewarded the last index is returned, and with no boards 0. E.g.
            // Rewarded values [true, true, null] give 2; [true, true] give 1.
            return index >= 0 ? index : Math.Max(0, boards.Count - 1);
        }

        private void ShowState()
        {
            var state = _featureManager.State;
            if (state == null)
                return;

            // A missing grand prize shows as 0.
            View.GrandPrizeText.Text = NumberFormatter.Format(state.GrandPrize ?? 0);
            for (var rank = 1; rank <= BagRanks; rank++)
            {
                // One rank can be split over several entries, so counts are summed per rank, and a
                // null bag or count adds 0. E.g. rank 2 entries with counts 1 and 3 show 4.
                var count = state.Bags?.Where(bag => bag?.Rank == rank).Sum(bag => bag.Count ?? 0) ?? 0;
                var indicator = View.FindById($"bag_{rank}_btn")?.FindById("indicator");
                var text = indicator?.FindById<BitmapTextNode>("indicatorTxt");
                if (text != null)
                    text.Text = count.ToString();
                // The indicator shows only for a rank with at least one bag held.
                indicator?.SendEventIfNeeded(count > 0 ? "indicator_show" : "indicator_hide");
            }

            var duplicates = state.DuplicateInfo;
            // Progress and goal are passed as floats, each 0 when the duplicate info is missing.
            View.Progress_fill.Numeric.SetValues(0, (float)(duplicates?.Progress ?? 0), (float)(duplicates?.Goal ?? 0));
            // The board is redrawn at the index the player was viewing, not reset to the board in
            // play.
            ShowBoard(_shownBoard);
        }

        /// <summary>
        /// Lays a board's letters on the table, each in the cell of its position: an opened
        /// letter in its bag's colour, a closed one black with the rank of the bag that opens it.
        /// Boards past the one played now show closed.
        /// </summary>
        private void ShowBoard(int index)
        {
            var boards = _featureManager.State?.Boards;
            if (boards == null || boards.Count == 0)
                return;

            // Keeps arrow clicks in range: with 3 boards, index -1 becomes 0 and index 3 becomes
            // 2.
            _shownBoard = Math.Max(0, Math.Min(boards.Count - 1, index));
            var board = boards[_shownBoard];
            View.DisableNavigationBoardButtons(_shownBoard == 0, _shownBoard == boards.Count - 1);
            View.BoardWinText.Text = NumberFormatter.Format(board.Reward ?? 0);
            View.BoardWinTextStates.SendEventIfNeeded(board.Rewarded == true ? "completed_reward" : "default_reward");

            // A new table view is built on every call, even for the same board; the previous one
            // is removed below.
            var table = _viewFactory.CreateView<WildWordsplayTableSceneViewBase>();
            table.Initialize();
            // Several letters can share a position, so letters of all words are grouped by
            // position and each cell gets one tile, preferring an opened letter. E.g. two letters
            // at position 7, one opened, draw the opened one; if neither is opened the first is
            // used.
            var letters = (board.Words ?? new List<WordDTO>()).SelectMany(word => word.Letters ?? new List<LetterDTO>())
                .Where(letter => letter?.Position != null)
                .GroupBy(letter => letter.Position.Value)
                .Select(group => group.FirstOrDefault(letter => letter.Opened == true) ?? group.First());
            foreach (var letter in letters)
            {
                // A missing cell or holder leaves that letter undrawn.
                var holder = table.FindById($"cell_{letter.Position}")?.FindById("tileHolder");
                holder?.AddChild(CreateTile(letter));
            }

            // Compares the shown index with the board in play: shown 3 while playing 1 draws the
            // table locked.
            var closed = _shownBoard > CurrentBoardIndex();
            table.FindById("closeTableStates")?.SendEventIfNeeded(closed ? "close_table" : "open_table");
            // The old table's handler is disposed before the new lock button is subscribed, so
            // only the table on screen opens the lock tooltip.
            _tableHandler?.Dispose();
            _tableHandler = CreateSafeActionEventHandler(act => table.closeTableBtnClicked += act,
                act => table.closeTableBtnClicked -= act, View.ShowLockTooltip, false, 0);

            // _table is swapped at once, but the removal and addition run through
            // ContextMarshaller on View.Game: the old table is removed with dispose, then the new
            // one is added.
            var previous = _table;
            _table = table;
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (previous != null)
                    View.TableHolder_0.RemoveChild(previous, ComponentRemoveMode.Dispose);
                View.TableHolder_0.AddChild(table);
            });
        }

        private WildWordsTileViewBase CreateTile(LetterDTO letter)
        {
            var tile = _viewFactory.CreateView<WildWordsTileViewBase>();
            tile.Initialize();
            // One colour name picks both the tile state and, for an opened letter, the text node
            // with its first letter capitalised: a colour "blue" would select "BlueText".
            var colour = View.GetColorByRank(letter);
            tile.TaleStates.SendEventIfNeeded(colour);
            if (letter.Opened == true)
            {
                var text = tile.FindById<BitmapTextNode>(char.ToUpperInvariant(colour[0]) + colour.Substring(1) + "Text");
                if (text != null)
                    text.Text = letter.Letter?.ToUpper() ?? "";
            }
            else
            {
                tile.BlackText.Text = "";
                // A closed tile shows no letter, only a star for its rank, star_1 when the rank is
                // missing.
                tile.BlackStarStates.SendEventIfNeeded($"star_{letter.Rank ?? 1}");
            }
            return tile;
        }

        /// <summary>
        /// Opens a bag of the rank when one is held (else its tooltip shows), then gives the
        /// prizes the new letters won.
        /// </summary>
        private async Task OpenBag(int rank)
        {
            // Counts are summed per rank as in ShowState.
            var count = _featureManager.State?.Bags?.Where(bag => bag?.Rank == rank).Sum(bag => bag.Count ?? 0) ?? 0;
            // A click while another bag is opening is dropped, not queued.
            if (_isBusy)
                return;
            // With no bag of this rank held, only the tooltip is awaited and the busy flag is not
            // set.
            if (count <= 0)
            {
                await View.ShowBagTooltip(rank).ConfigureAwait(false);
                return;
            }

            // Cleared in finally, so a failed request or prize popup cannot leave the screen
            // locked.
            _isBusy = true;
            try
            {
                View.BagsAnimStates.SendEventIfNeeded($"bag_{rank}");
                View.soundsController_bag_sound_down();
                var result = await _featureManager.OpenBag(rank).ConfigureAwait(false);
                // A null result ends the opening with nothing redrawn or claimed.
                if (result == null)
                    return;

                // The view jumps to the board in play, even when the player had browsed to another
                // one.
                ShowBoard(CurrentBoardIndex());
                var info = result.OpenBagInfo;
                // The hidden-prize popup opens only when a new letter carries a hidden prize and
                // the balance delta is positive; it is passed the updated user.
                if (info?.NewLetters?.Any(letter => letter.HiddenPrize == true) == true && info.UpdatedUser?.BalanceDelta > 0)
                    await Operation.Context.StartChildOperation<WordsWildWordPrizeOperation>(info.UpdatedUser).ConfigureAwait(false);

                // Prizes are claimed only after the hidden-prize popup has finished.
                await GivePrizes().ConfigureAwait(false);
            }
            finally
            {
                _isBusy = false;
            }
        }

        /// <summary>
        /// Rewards, one after another, the duplicate letters once their progress is full, every
        /// word filled, every board whose words are all rewarded, and the event once every board
        /// is; each prize shows in its popup. A request that fails ends the round of prizes.
        /// </summary>
        private async Task GivePrizes()
        {
            // Each pass reads the state afresh, so once a reward request changes the state the
            // next pass finds the next prize; the checks run in order: duplicates, words, boards,
            // then the event.
            while (true)
            {
                var state = _featureManager.State;
                if (state == null)
                    return;

                var duplicates = state.DuplicateInfo;
                // A missing goal or a goal of 0 never pays. E.g. Progress 10 with Goal 10 pays;
                // Progress 9 does not.
                if (duplicates?.Goal > 0 && duplicates.Progress >= duplicates.Goal)
                {
                    var reward = await _featureManager.CollectDuplicatePrize().ConfigureAwait(false);
                    // A null reward stops the loop; the prizes left are checked again only when
                    // GivePrizes next runs, after another bag is opened.
                    if (reward == null)
                        return;
                    await Operation.Context.StartChildOperation<WordsDuplicatePrizeOperation>(reward).ConfigureAwait(false);
                    // Restarts from the duplicate check, so duplicates are checked again after
                    // every prize.
                    continue;
                }

                var boards = state.Boards ?? new List<WordsBoardDTO>();
                // Only words on boards not yet rewarded are searched, taking the first filled word
                // in board order, then word order.
                var filled = boards.Where(board => board.Rewarded != true)
                    .SelectMany(board => (board.Words ?? new List<WordDTO>()).Select(word => new { board, word }))
                    .FirstOrDefault(pair => IsFilled(pair.word));
                if (filled != null)
                {
                    // Missing ids are sent as 0.
                    var reward = await _featureManager.RewardWord(filled.board.Id ?? 0, filled.word.Id ?? 0).ConfigureAwait(false);
                    if (reward == null)
                        return;
                    await Operation.Context.StartChildOperation<WordsWordPrizeOperation>(reward, filled.word).ConfigureAwait(false);
                    continue;
                }

                // A board qualifies once all its words are rewarded; a board with a null or empty
                // word list qualifies at once, since All is true on an empty sequence.
                var filledBoard = boards.FirstOrDefault(board => board.Rewarded != true
                                                                 && (board.Words ?? new List<WordDTO>()).All(w => w.Rewarded == true));
                if (filledBoard != null)
                {
                    var reward = await _featureManager.RewardBoard(filledBoard.Id ?? 0).ConfigureAwait(false);
                    if (reward == null)
                        return;
                    await Operation.Context.StartChildOperation<WordsBoardPrizeOperation>(reward).ConfigureAwait(false);
                    continue;
                }

                // The event prize needs at least one board, every board rewarded and the state
                // itself not rewarded.
                if (boards.Count > 0 && boards.All(board => board.Rewarded == true) && state.Rewarded != true)
                {
                    var reward = await _featureManager.RewardHeadline().ConfigureAwait(false);
                    if (reward == null)
                        return;
                    await Operation.Context.StartChildOperation<WordsGrandPrizeOperation>(reward).ConfigureAwait(false);
                    // The play-again screen opens only after the grand prize popup has finished.
                    await Operation.Context.StartChildOperation<WordsPlayAgainOperation>().ConfigureAwait(false);
                    continue;
                }

                // Nothing left to claim ends the loop.
                return;
            }
        }

        /// <summary>
        /// A word not rewarded yet whose letters are all opened.
        /// </summary>
        private static bool IsFilled(WordDTO word) =>
            word.Rewarded != true && word.Letters != null && word.Letters.Count > 0 && word.Letters.All(letter => letter.Opened == true);
    }
}
