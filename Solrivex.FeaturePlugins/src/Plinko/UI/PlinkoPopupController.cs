/*
 * Plinko board popup: the controller wires drop, buy, info, rounds, close and week-end events,
 * then draws the balls, the round and eleven baskets from the service state. A drop blocks the
 * view's events, asks the service to drop and redraws. It shows a summary when several baskets
 * were hit. When the service says the round needs rewarding, it collects and shows the round prize
 * and announces a new cycle if the board went back to round 0. Close is ignored while events are
 * blocked; after completing, it may refresh friend gifts if a round prize was collected.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    /// <summary>
    /// The Plinko board. A drop spends a ball; the server picks the basket and pays its prize.
    /// With every basket of the round collected, the round prize is collected and the next round,
    /// or a new cycle, starts. Without balls the drop offers the balls package.
    /// </summary>
    public class PlinkoPopupController : OperationControllerBase<PlinkoPopupOperation, PlinkoPopupView>
    {
        /// <summary>
        /// Number of baskets drawn; buckets missing from the state show a 0 prize and lights off.
        /// </summary>
        private const int BasketsCount = 11;

        private readonly IPlinkoService _plinkoService;
        private readonly IPlinkoClientEvents _plinkoClientEvents;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        /// <summary>
        /// Set once a round prize was collected while this popup is open; read on close to decide
        /// the friends refresh.
        /// </summary>
        private bool _roundRewarded;

        public PlinkoPopupController(PlinkoPopupView view, PlinkoPopupOperation operation, IPlinkoService plinkoService,
            IPlinkoClientEvents plinkoClientEvents, ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _plinkoService = plinkoService;
            _plinkoClientEvents = plinkoClientEvents;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _plinkoClientEvents.Popup(PlinkoPopup.Main, PlinkoPopupValue.Displayed);
            SetupEventHandler(act => View.dropBtnClicked += act, act => View.dropBtnClicked -= act, DropClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, () => Operation.Context.StartChildOperation<PlinkoInfoOperation>());
            SetupEventHandler(act => View.roundsBtnClicked += act, act => View.roundsBtnClicked -= act, () => Operation.Context.StartChildOperation<RoundsMapOperation>());
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupActionEventHandler(act => View.WeekEnded += act, act => View.WeekEnded -= act, Close);

            View.Modes_show();
            ShowState(_plinkoService.State);
        }

        private void ShowState(PlinkoStateDTO state)
        {
            View.DropTxt.Text = (state?.Progress?.BallsCount ?? 0).ToString();
            // For example, CurrentRound 3 sends round_3, and a missing state sends round_0.
            View.Round.SendEvent("round_" + (state?.CurrentRound ?? 0));

            for (int i = 0; i < BasketsCount; i++)
            {
                var bucket = state?.Buckets?.ElementAtOrDefault(i);
                var basket = View.GetBasket(i);
                if (basket == null)
                    continue;
                var prizeText = basket.FindById<Pulse.Scene.BitmapTextNode>("prizeTxt");
                if (prizeText != null)
                    prizeText.Text = NumberFormatter.FormatLongCoins1K(bucket?.Prize ?? 0);
                basket.FindById("basketLights")?.SendEvent(bucket?.Collected == true ? "lights_on" : "lights_off");
            }
        }

        /// <summary>
        /// A drop needs a ball; without one the balls package is offered instead.
        /// </summary>
        internal static bool CanDrop(PlinkoStateDTO state) => (state?.Progress?.BallsCount ?? 0) > 0;

        private async Task DropClicked()
        {
            if (!CanDrop(_plinkoService.State))
            {
                await BuyClicked().ConfigureAwait(false);
                return;
            }

            _plinkoClientEvents.Popup(PlinkoPopup.Main, PlinkoPopupValue.Drop);
            // Also makes Close ignore the close button and WeekEnded until the drop sequence
            // finishes.
            View.BlockEvents = true;
            try
            {
                var drop = await _plinkoService.DropBalls(false).ConfigureAwait(false);
                ShowState(_plinkoService.State);
                // The summary is shown only when the drop hit more than one basket.
                if (drop?.BucketIndexes != null && drop.BucketIndexes.Count > 1)
                    await Operation.Context.StartChildOperation<MultiWinSummaryOperation>(drop).ConfigureAwait(false);

                if (_plinkoService.RewardNeeded())
                    await RewardRound().ConfigureAwait(false);
            }
            finally
            {
                View.BlockEvents = false;
            }
        }

        private async Task RewardRound()
        {
            // Round and compensation are captured before the reward call, so the round-complete
            // popup gets the values of the round just played and the check below can see the round
            // number change.
            var round = _plinkoService.State?.CurrentRound ?? 0;
            var compensation = _plinkoService.State?.RewardCompensation;
            var reward = await _plinkoService.RewardRound().ConfigureAwait(false);
            // A null reward means no popup, no new-cycle check and no redraw.
            if (reward == null)
                return;

            _roundRewarded = true;
            _plinkoClientEvents.Popup(PlinkoPopup.Main, PlinkoPopupValue.RewardRound);
            await Operation.Context.StartChildOperation<RoundCompleteOperation>(reward, compensation, round).ConfigureAwait(false);

            // A board back at the first round means the last round was played: a new cycle.
            if (round > 0 && (_plinkoService.State?.CurrentRound ?? 0) == 0)
                await Operation.Context.StartChildOperation<NewCycleOperation>().ConfigureAwait(false);
            ShowState(_plinkoService.State);
        }

        private async Task BuyClicked()
        {
            _plinkoClientEvents.Popup(PlinkoPopup.Main, PlinkoPopupValue.Buy);
            await Operation.Context.StartChildOperation<PlinkoPoOperation>().ConfigureAwait(false);
            // Redraws after the package popup so a changed ball count shows.
            ShowState(_plinkoService.State);
        }

        private void Close()
        {
            if (View.BlockEvents || Operation.IsCompleted)
                return;
            _plinkoClientEvents.Popup(PlinkoPopup.Main, PlinkoPopupValue.Closed);
            Operation.Complete(VoidType.Value);
            // Not awaited: the operation is already completed and the refresh runs on its own.
            _ = CelebrateWithFriendsIfNeeded();
        }

        /// <summary>
        /// A collected round prize may let friends be told; their gifts are then refreshed.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_roundRewarded && _celebrateWithFriendsService.SentNotificationsPossible())
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
        }
    }
}
