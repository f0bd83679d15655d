/*
 * Main popup of the PuzzleHl event. The controller wires close, info, buy, play, collect and
 * tooltip buttons plus one click handler per piece and per step. It refreshes the timer on each
 * view update and redraws whenever the service raises InfoUpdated. Picking a piece sets _busy,
 * which draws the play button and pieces as disabled and blocks buying and further picks. The
 * server result is then walked step by step, each step waiting on _collectTcs until Collect or
 * close releases it, before the grand prize, the next cycle or a refresh. Scene state events go
 * through SendState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Puzzle.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    /// <summary>
    /// Main puzzle popup. The player spends a chip on one of the hidden pieces; the server opens it,
    /// moves the map progress and pays the rewards of the steps passed. A finished round shows the
    /// grand prize and starts the next cycle.
    /// </summary>
    public class PuzzleHlPopupController : OperationControllerBase<PuzzleHlPopupOperation, PuzzleHlPopupView>
    {
        /// <summary>
        /// Number of pieces, steps and bars in the scene; each of the four node arrays below holds
        /// exactly this many.
        /// </summary>
        private const int PiecesCount = 15;

        private readonly IPuzzleHlService _puzzleHlService;
        private readonly IPuzzleHlClientEvents _clientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _balancePanelHelper;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPriceFormatter _priceFormatter;

        /// <summary>
        /// True while a piece pick is processed; blocks buying, playing, further picks and the
        /// automatic close on timeout.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// Pending Collect wait for the step reward on screen, null when none is waiting. Collect
        /// completes it with true, close with false.
        /// </summary>
        private TaskCompletionSource<bool> _collectTcs;

        public PuzzleHlPopupController(
            PuzzleHlPopupView view,
            PuzzleHlPopupOperation operation,
            IPuzzleHlService puzzleHlService,
            IPuzzleHlClientEvents clientEvents,
            IUserInfoHolder userInfoHolder,
            DynamicBalancePanelHelper balancePanelHelper,
            IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPriceFormatter priceFormatter) : base(view, operation)
        {
            _puzzleHlService = puzzleHlService;
            _clientEvents = clientEvents;
            _userInfoHolder = userInfoHolder;
            _balancePanelHelper = balancePanelHelper;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _priceFormatter = priceFormatter;
        }

        /// <summary>
        /// Built anew on each access; callers read it once into a local before looping.
        /// </summary>
        private ButtonNode[] PieceButtons => new[]
        {
            View.PuzzleBtn_0, View.PuzzleBtn_1, View.PuzzleBtn_2, View.PuzzleBtn_3, View.PuzzleBtn_4,
            View.PuzzleBtn_5, View.PuzzleBtn_6, View.PuzzleBtn_7, View.PuzzleBtn_8, View.PuzzleBtn_9,
            View.PuzzleBtn_10, View.PuzzleBtn_11, View.PuzzleBtn_12, View.PuzzleBtn_13, View.PuzzleBtn_14
        };

        private Node[] StepNodes => new[]
        {
            View.PuzzlePr_0, View.PuzzlePr_1, View.PuzzlePr_2, View.PuzzlePr_3, View.PuzzlePr_4,
            View.PuzzlePr_5, View.PuzzlePr_6, View.PuzzlePr_7, View.PuzzlePr_8, View.PuzzlePr_9,
            View.PuzzlePr_10, View.PuzzlePr_11, View.PuzzlePr_12, View.PuzzlePr_13, View.PuzzlePr_14
        };

        private ButtonNode[] StepButtons => new[]
        {
            View.PuzzlePr_0puzzlePrBtn, View.PuzzlePr_1puzzlePrBtn, View.PuzzlePr_2puzzlePrBtn, View.PuzzlePr_3puzzlePrBtn, View.PuzzlePr_4puzzlePrBtn,
            View.PuzzlePr_5puzzlePrBtn, View.PuzzlePr_6puzzlePrBtn, View.PuzzlePr_7puzzlePrBtn, View.PuzzlePr_8puzzlePrBtn, View.PuzzlePr_9puzzlePrBtn,
            View.PuzzlePr_10puzzlePrBtn, View.PuzzlePr_11puzzlePrBtn, View.PuzzlePr_12puzzlePrBtn, View.PuzzlePr_13puzzlePrBtn, View.PuzzlePr_14puzzlePrBtn
        };

        private ProgressBarNode[] StepBars => new[]
        {
            View.ProgressB_0, View.ProgressB_1, View.ProgressB_2, View.ProgressB_3, View.ProgressB_4,
            View.ProgressB_5, View.ProgressB_6, View.ProgressB_7, View.ProgressB_8, View.ProgressB_9,
            View.ProgressB_10, View.ProgressB_11, View.ProgressB_12, View.ProgressB_13, View.ProgressB_14
        };

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.Displayed);

            SetupActionEventHandler(a => View.closeBtnClicked += a, a => View.closeBtnClicked -= a, OnCloseClicked);
            SetupEventHandler(a => View.infoBtnClicked += a, a => View.infoBtnClicked -= a, InfoClicked);
            SetupEventHandler(a => View.buyBtnClicked += a, a => View.buyBtnClicked -= a, BuyClicked);
            SetupActionEventHandler(a => View.btnPlayClicked += a, a => View.btnPlayClicked -= a, PlayClicked);
            SetupActionEventHandler(a => View.collectBtnClicked += a, a => View.collectBtnClicked -= a, CollectClicked);
            SetupActionEventHandler(a => View.grandPrizeTooltipBtnClicked += a, a => View.grandPrizeTooltipBtnClicked -= a, GrandPrizeClicked);
            SetupActionEventHandler(a => View.balancePanelTooltipBtnClicked += a, a => View.balancePanelTooltipBtnClicked -= a, BalanceClicked);

            var pieces = PieceButtons;
            var steps = StepButtons;
            for (var i = 0; i < PiecesCount; i++)
            {
                // Copies of the loop variable: a for loop's i is shared by every iteration, so
                // lambdas capturing it would all see 15.
                var index = i;
                var piece = pieces[i];
                var step = steps[i];
                SetupEventHandler(a => piece.Clicked += a, a => piece.Clicked -= a, () => PieceClicked(index));
                SetupActionEventHandler(a => step.Clicked += a, a => step.Clicked -= a, () => StepClicked(index));
            }

            SetupActionEventHandler(a => View.OnUpdate += a, a => View.OnUpdate -= a, OnUpdate);
            SetupActionEventHandler(a => _puzzleHlService.InfoUpdated += a, a => _puzzleHlService.InfoUpdated -= a, UpdateView);

            UpdateView();
            // The buy offer is drawn once here; InfoUpdated does not redraw it.
            SetupBuyOffer();

            View.Modes_show();
        }

        public void OnCloseClicked()
        {
            // Back key and close button both land here; only the first one reports and completes.
            if (Operation.IsCompleted)
                return;

            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.Closed);
            // Releases a step reward still waiting for Collect, so PieceClicked can continue
            // instead of waiting after the popup is completed.
            _collectTcs?.TrySetResult(false);
            Operation.Complete(VoidType.Value);
        }

        private void OnUpdate()
        {
            // Runs on every view update; the close below waits while _busy is set, so a timeout
            // during a pick closes on a later update.
            View.SetupTimer(_puzzleHlService.TimeToEnd, true);

            // The event is over: nothing can be played any more.
            if (_puzzleHlService.TimeToEnd <= TimeSpan.Zero && !_busy)
                OnCloseClicked();
        }

        /// <summary>
        /// Chips, grand prize, opened pieces and the step progress, all from the current state.
        /// </summary>
        private void UpdateView()
        {
            var state = _puzzleHlService.State;
            // Without state, the popup keeps whatever it showed.
            if (state == null)
                return;

            var chips = _puzzleHlService.ChipCount;
            View.PuzzleCount.Text = NumberFormatter.Format(chips);
            View.GrandPrizeText.Text = NumberFormatter.Format(state.GrandPrize.GetValueOrDefault());

            // Disabled without chips or during a pick; PlayClicked checks the same conditions.
            if (chips > 0 && !_busy) View.btnPlay_up(); else View.btnPlay_dis();

            var opened = state.PuzzleIds ?? new List<int?>();
            var pieces = PieceButtons;
            for (var i = 0; i < PiecesCount; i++)
            {
                // Opened pieces are hidden; PuzzleIds holds nullable ints, and i converts to int?
                // for Contains.
                if (opened.Contains(i))
                    SendState(pieces[i], "hide");
                else
                    SendState(pieces[i], chips > 0 && !_busy ? "up" : "dis");
            }

            // Steps beyond the map's step count stay empty and locked; for example, a 10-step map
            // leaves bars 10 to 14 at 0.
            var stepsCount = _puzzleHlService.CurrentMap?.Steps?.Count ?? 0;
            var progress = state.MapProgress.GetValueOrDefault();
            var nodes = StepNodes;
            var bars = StepBars;
            for (var i = 0; i < PiecesCount; i++)
            {
                // A step counts as reached when the progress has passed it, e.g. progress 2.5
                // fills bars 0 and 1 and half of bar 2.
                var share = (float)Math.Max(0, Math.Min(1, progress - i));
                bars[i].Numeric.Value = i < stepsCount ? share : 0;
                // Green only when the step is passed in full: with progress 2.5, nodes 0 and 1 are
                // green and node 2 stays locked.
                SendState(nodes[i], i < stepsCount && progress >= i + 1 ? "puzzle_green" : "puzzle_lock");
            }
        }

        private void SetupBuyOffer()
        {
            // The offer comes from the state's payment option; without one the hot deal block is
            // hidden.
            var option = _puzzleHlService.State?.PaymentOptionWrapper?.PaymentOption;
            if (option == null)
            {
                View.hotDealController_hotDealController_hide();
                return;
            }

            View.Amount.Text = NumberFormatter.Format(option.EndValue);
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints.GetValueOrDefault());
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
            View.hotDealController_hotDealController_booster_0();
        }

        private async Task InfoClicked()
        {
            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.Info);
            await Operation.Context.StartChildOperation<PuzzleHlInfoPopupOperation>().ConfigureAwait(false);
        }

        private async Task BuyClicked()
        {
            var wrapper = _puzzleHlService.State?.PaymentOptionWrapper;
            // With no offer or a pick in progress, the click does nothing.
            if (wrapper?.PaymentOption == null || _busy)
                return;

            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.BuyClicked);

            // The success handler adds the bought chips and reloads the state.
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(PuzzleHlPurchaseSuccessHandler)))
            {
                await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
            }

            UpdateView();
        }

        /// <summary>
        /// Play switches the popup to piece selection; with no chips the button is disabled.
        /// </summary>
        private void PlayClicked()
        {
            if (_busy || _puzzleHlService.ChipCount <= 0)
                return;

            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.UseChipsClicked);
            View.popupStates_popup_selectPiece();
            View.blackoutChoiceStates_blackout_show();
        }

        private void GrandPrizeClicked()
        {
            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.GrandPrizeClicked);
            View.grandPrizeTooltip_tooltip_show();
        }

        private void BalanceClicked()
        {
            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.BalanceClicked);
            View.balancePanelTooltip_tooltip_show();
        }

        private void StepClicked(int index)
        {
            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.ProgressClicked, index.ToString());
            // For example, step 4 sends tooltip_show_4 to the mini puzzle tooltip.
            SendState(View.MiniPuzzleTooltip, "tooltip_show_" + index);
        }

        private void CollectClicked()
        {
            _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.CollectPrizeClicked);
            // Does nothing when no step reward is waiting.
            _collectTcs?.TrySetResult(true);
        }

        /// <summary>
        /// Spends one chip on the piece: the server opens it and answers with the steps it passed.
        /// </summary>
        private async Task PieceClicked(int index)
        {
            var state = _puzzleHlService.State;
            // Ignores picks while busy, without state or chips, and on a piece already listed as
            // opened.
            if (_busy || state == null || _puzzleHlService.ChipCount <= 0 || (state.PuzzleIds?.Contains(index) ?? false))
                return;

            // Set before any await so a second tap cannot start a parallel pick.
            _busy = true;
            try
            {
                _clientEvents.MainPopup(PuzzleHLMainPopupEventValue.ChoosePiece, index.ToString());
                View.blackoutChoiceStates_blackout_hide();
                View.popupStates_popup_empty();
                // The piece starts hiding before the server answers; after
                // PuzzleAlreadyOpenedException, the refresh and the final UpdateView redraw it
                // from the server state.
                SendState(PieceButtons[index], "hideAnim");

                PuzzleProgressResultDTO result;
                try
                {
                    result = await _puzzleHlService.Progress(index).ConfigureAwait(false);
                }
                catch (PuzzleAlreadyOpenedException)
                {
                    // The piece was opened elsewhere: take the server's state and let the player
                    // choose again.
                    await _puzzleHlService.Refresh().ConfigureAwait(false);
                    // This return still runs the finally block, clearing _busy and redrawing.
                    return;
                }

                // Steps are shown one at a time, each waiting for its Collect; a null result or
                // step list skips them.
                foreach (var stepResult in result?.StepResults ?? new List<PuzzleStepResultDTO>())
                {
                    await CollectStepReward(stepResult).ConfigureAwait(false);
                }

                if (result?.GrandPrizeReward != null)
                {
                    await Operation.Context.StartChildOperation<PuzzleHlGrandPrizePopupOperation>(result.GrandPrizeReward).ConfigureAwait(false);
                }

                // A finished round starts the next cycle before the popup announcing it; otherwise
                // the state is just refreshed.
                if (result?.RoundFinished == true)
                {
                    await _puzzleHlService.StartNextCycle().ConfigureAwait(false);
                    await Operation.Context.StartChildOperation<PuzzleHlNextCyclePopupOperation>().ConfigureAwait(false);
                }
                else
                {
                    await _puzzleHlService.Refresh().ConfigureAwait(false);
                }
            }
            finally
            {
                // Always cleared and redrawn, including after exceptions, so the pieces and play
                // button come back.
                _busy = false;
                UpdateView();
            }
        }

        /// <summary>
        /// Shows a passed step's prize at its place on the map, waits for Collect and flies the
        /// coins into the balance.
        /// </summary>
        private async Task CollectStepReward(PuzzleStepResultDTO stepResult)
        {
            // Sum of the step's reward values, with null values counting as 0; for example,
            // rewards 100 and 250 show 350.
            var amount = stepResult.Rewards?.Sum(r => r.RewardValue.GetValueOrDefault()) ?? 0;

            // Moves the collect panel to the step; for example, step 6 sends position_6.
            SendState(View.CollectPositionStates, "position_" + stepResult.StepIndex.GetValueOrDefault());
            View.PrizeCollectText.Text = NumberFormatter.Format(amount);
            // A new wait is created per step; the previous one was completed and cleared before.
            _collectTcs = new TaskCompletionSource<bool>();
            View.collectStates_collect_show_textBtn();

            var collected = await _collectTcs.Task.ConfigureAwait(false);
            // Cleared so a later Collect or close does not touch an already completed wait.
            _collectTcs = null;
            View.collectStates_collect_hide();

            // User info is applied even when the wait ended by closing.
            if (stepResult.UpdatedUser?.User != null)
                await _userInfoHolder.UpdateUserInfoSafe(stepResult.UpdatedUser.User).ConfigureAwait(false);

            // The coin flight to the balance plays only after a real Collect and a positive
            // balance delta.
            if (collected && stepResult.UpdatedUser?.BalanceDelta > 0)
                await _balancePanelHelper.Show(View.Parent, View.CollectBtn.GetNodeCenter(), stepResult.UpdatedUser.BalanceDelta.GetValueOrDefault()).ConfigureAwait(false);
        }

        private void SendState(Node node, string eventName)
        {
            // Awaits in this class use ConfigureAwait(false), so code may resume off the game
            // context; the event is marshalled onto View.Game and not awaited.
            ContextMarshaller.MarshalAsync(View.Game, () => node.StateMachine.SendEvent(new ParamEvent<string>(eventName)));
        }
    }
}
