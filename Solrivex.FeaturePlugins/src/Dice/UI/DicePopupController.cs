/*
 * Runs the dice popup. OnInitializeAsync wires the buttons, the per-update timer refresh and the
 * manager's EndFeature event, builds the pawn and yeti views, draws the state and prepares the
 * offer prices. OnStartAsync then hands over to the tutorial. RollClicked is the main path: it
 * snapshots the state, spends a die through the manager, animates the dice and each move,
 * completes any finished round, and redraws in a finally block. The _rolling flag covers that
 * whole sequence and makes closing, rolling again and buying a booster return early. ShowState
 * reads _featureManager.State again on every call, so it shows whatever the manager holds after
 * each server call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.FeaturePlugins.Dice.UI.Rewards;
using Solrivex.FeaturePlugins.Dice.UI.Tutorial;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Icedice.Dto;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    /// <summary>
    /// Runs the dice board: the dice held, the flask that fills toward the next die, the timers,
    /// the round's prizes on the 24 sectors, the missions and the pawn. A roll spends a die on the
    /// server; the pawn walks each move, a jackpot sector spins the jackpot wheel, and a finished
    /// round is collected, shown and followed by the round map, the last one by a new cycle.
    /// </summary>
    public class DicePopupController : OperationControllerBase<DicePopupOperation, DicePopupView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DicePopupController>();
        /// <summary>
        /// This key in a step's RewardOptions marks a jackpot sector, and it is checked before the
        /// coin currency.
        /// </summary>
        private const string JackpotType = "jackpotType";
        private const string CoinsCurrency = "coins";

        private readonly IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly IDiceTutorialController _tutorial;
        /// <summary>
        /// One entry per mission holder, added lazily and kept between redraws, so each holder's
        /// mission view is built only once.
        /// </summary>
        private readonly List<DiceBonusMissionPositionInfo> _missions = new List<DiceBonusMissionPositionInfo>();

        private DicePawnView _pawn;
        private DiceYetiView _yeti;
        /// <summary>
        /// True from the start of a roll until its finally block.
        /// </summary>
        private bool _rolling;

        public DicePopupController(DicePopupView view, DicePopupOperation operation,
            IDiceManager featureManager, IDiceClientEvents featureClientEvents, IViewFactory viewFactory,
            IUserInfoHolder userInfoHolder, IPriceFormatter priceFormatter, IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade, IAnalyticsService analyticsService, IFbLogger fbLogger,
            Func<DicePopupOperation, DicePopupView, IDiceTutorialController> tutorialFactory)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
            _priceFormatter = priceFormatter;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _tutorial = tutorialFactory(operation, view);
        }

        /// <summary>
        /// CurrentRound is 1-based: a value of 3 picks Rounds[2]. A missing value gives index -1,
        /// for which ElementAtOrDefault returns null, as it does for an index past the end.
        /// </summary>
        private IceDiceRoundStateDTO CurrentRound(IceDiceStateDTO state) =>
            state?.Rounds?.ElementAtOrDefault((state.CurrentRound ?? 0) - 1);

        /// <summary>
        /// Returns null if the state, the wrapper or the option list is missing, or no option has
        /// the type.
        /// </summary>
        private PaymentOptionDTO Offer(string type) =>
            _featureManager.State?.PaymentOptionsWrapper?.PaymentOptions?.FirstOrDefault(p => p.Type == type);

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            _featureClientEvents.PopupEvent(DicePopupName.MainPopup, DicePopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, () => Operation.Context.StartChildOperation<DiceInfoOperation>());
            // The round button opens the round map with no previous state. After a completed
            // round, TryToCompleteRound passes the pre-roll snapshot instead.
            SetupEventHandler(act => View.roundBtnClicked += act, act => View.roundBtnClicked -= act,
                () => Operation.Context.StartChildOperation<DiceRoundOperation>(null, _featureManager.State));
            SetupEventHandler(act => View.rollBtnClicked += act, act => View.rollBtnClicked -= act, RollClicked);
            SetupEventHandler(act => View.buyPOBtnClicked += act, act => View.buyPOBtnClicked -= act, BuyDices);
            SetupEventHandler(act => View.buyDCBtnClicked += act, act => View.buyDCBtnClicked -= act, BuyBooster);
            SetupActionEventHandler(act => View.yetiTooltipBtnClicked += act, act => View.yetiTooltipBtnClicked -= act, View.yetiTooltip_tooltip_show);
            SetupActionEventHandler(act => View.bonusTooltipBtnClicked += act, act => View.bonusTooltipBtnClicked -= act, View.bonusTooltip_tooltip_show);
            SetupActionEventHandler(act => View.prizeTooltipBtnClicked += act, act => View.prizeTooltipBtnClicked -= act, View.winTooltip_tooltip_show);
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimers);
            // When the feature ends, the popup closes through CloseClicked, so this is also
            // ignored while a roll runs.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, CloseClicked);

            _pawn = _viewFactory.CreateView<DicePawnView>();
            _pawn.Initialize();
            _yeti = _viewFactory.CreateView<DiceYetiView>();
            _yeti.Initialize();
            // The local copy is captured by the marshalled lambda rather than the field.
            var yeti = _yeti;
            View.Marshal(() => View.YetiHolder.AddChild(yeti));

            // ShowState runs first so the pawn is parented on its sector before its show mode is
            // sent.
            ShowState();
            _pawn.Modes.SendEventIfNeeded(_pawn.FigureShowState);
            // The yeti idle animation is named after the current round, defaulting to 1, and is
            // started without being awaited.
            TaskEx.FireAndForget(_yeti.RunModesAnimation($"round_{_featureManager.State?.CurrentRound ?? 1}_idle_1"), Log);
            // Prices are prepared before the show mode, so the buttons already carry them when the
            // popup appears.
            await SetupOffers().ConfigureAwait(false);
            View.Modes_modes_show();
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // The tutorial waits until the popup has started.
            await _tutorial.TryToStartTutorial().ConfigureAwait(false);
            await _tutorial.TryToShowCurrentTutorialStep().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(DicePopupName.MainPopup, DicePopupEventValue.Closed);
            base.OnStop();
        }

        public void CloseClicked()
        {
            // Also guards against completing the operation twice.
            if (_rolling || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// The promotion timer blinks in its last minutes; the booster timer runs while a booster
        /// is on.
        /// </summary>
        private void UpdateTimers()
        {
            var timeToEnd = _featureManager.TimeToEnd;
            // The timer hides when ShowTimer is false. Otherwise it switches to the blinking state
            // below TimeBeforeBlinkingMinutes. For example, with a threshold of 60, 45 minutes
            // left gives "last_day_timer".
            if (!_featureManager.ShowTimer)
            {
                View.TimerStates.SendEventIfNeeded("hide_timer");
            }
            else
            {
                View.TimerText.Text = TimeUtils.FormatFeatureTimer(timeToEnd);
                View.TimerStates.SendEventIfNeeded(timeToEnd.TotalMinutes < _featureManager.TimeBeforeBlinkingMinutes ? "last_day_timer" : "default_timer");
            }

            var boosterTime = _featureManager.TimeToBoosterEnd;
            // Once the booster ends, the text is no longer updated and keeps its last value.
            if (boosterTime > TimeSpan.Zero)
                View.DoubleChargeTimer.Text = TimeUtils.FormatFeatureTimer(boosterTime);
        }

        /// <summary>
        /// Dice, flask progress, prizes, the round's board, the pawn on its sector and the
        /// missions, all from the current state.
        /// </summary>
        private void ShowState()
        {
            var state = _featureManager.State;
            if (state == null)
                return;

            View.RollsTxt.Text = NumberFormatter.Format(state.DiceAttempts.GetValueOrDefault(), 0);
            var goal = state.NextDiceGoal.GetValueOrDefault();
            // Flask fill is progress divided by goal, clamped to 1, and 0 when the goal is 0 or
            // missing. Both bars get the same value, and the booster state picks which one shows.
            var flask = goal > 0 ? (float)Math.Min(1, state.NextDiceProgress.GetValueOrDefault() / goal) : 0;
            View.ProgressDefault.Numeric.Value = flask;
            View.ProgressGold.Numeric.Value = flask;
            var booster = _featureManager.TimeToBoosterEnd > TimeSpan.Zero;
            View.FlaskProgressStates.SendEventIfNeeded(booster ? "flaskProgress_gold" : "flaskProgress_default");
            View.GrandPrizeController.SendEventIfNeeded(booster ? "grandPrizeController_booster" : "grandPrizeController_default");

            var round = CurrentRound(state);
            var lastRound = state.Rounds?.LastOrDefault();
            // The round prize comes from the current round and the grand prize from the last round
            // in the list. If the current round is past the list, round is null and shows 0.
            View.RoundPrizeTxt.Text = NumberFormatter.FormatCoinsShort2RoundDown(round?.RoundPrize ?? 0, 1000);
            View.GrandPrizeTxt.Text = NumberFormatter.FormatCoinsShort2RoundDown(lastRound?.RoundPrize ?? 0, 1000);
            // This is a reference comparison of list elements. With 5 rounds and CurrentRound 5,
            // Rounds[4] is also the last one, so the panel shows "panel_Final".
            View.TopPanelStates.SendEventIfNeeded(round != null && round == lastRound ? "panel_Final" : "panel_Regular");
            // RollClicked's finally resets _rolling before calling ShowState, so the button comes
            // back up after a roll.
            if (_rolling) View.rollBtn_dis(); else View.rollBtn_up();

            ShowBoard(round);
            PlacePawn(round?.CurrentPosition ?? 0);
            ShowMissions(state);
            UpdateTimers();
        }

        /// <summary>
        /// Each sector with a step of the round shows that step's prize; the others are empty.
        /// </summary>
        private void ShowBoard(IceDiceRoundStateDTO round)
        {
            for (var i = 0; i < View.Sector0Count; i++)
            {
                // Sectors are found by formatted id; a sector without its prize-states node is
                // skipped.
                var prizeStates = View.FindById(string.Format(View.SectorFormat, i))?.FindById(View.SectorPrizeStatesName);
                if (prizeStates == null)
                    continue;

                var position = i;
                // A sector shows a step only when the step's Position equals the sector index.
                var step = round?.Steps?.FirstOrDefault(s => s.Position == position);
                if (step == null)
                {
                    prizeStates.SendEventIfNeeded(View.SectorPrizeEmptyState);
                    continue;
                }

                prizeStates.SendEventIfNeeded(View.SectorPrizeShowState);
                prizeStates.FindById(View.PrizeStatesName)?.SendEventIfNeeded(string.Format(View.PrizeFormat, step.RewardCurrency));
                var coins = prizeStates.FindById<BitmapTextNode>(View.CoinPrizeTextName);
                if (coins != null)
                    coins.Text = NumberFormatter.FormatCoinsShort2RoundDown(step.RewardValue.GetValueOrDefault(), 1000);
            }
        }

        private void PlacePawn(int position)
        {
            var holder = View.FindById(string.Format(View.SectorFormat, position))?.FindById(View.PlayingFigureHolderName);
            var pawn = _pawn;
            // Re-parenting is skipped if the sector or holder is missing, if there is no pawn, or
            // if the pawn is already there, so repeated redraws do not move it.
            if (holder == null || pawn == null || pawn.Parent == holder)
                return;
            View.Marshal(() =>
            {
                pawn.Parent?.RemoveChild(pawn, ComponentRemoveMode.Remove);
                holder.AddChild(pawn);
            });
        }

        /// <summary>
        /// Up to four missions, each in its holder with its progress toward the goal.
        /// </summary>
        private void ShowMissions(IceDiceStateDTO state)
        {
            var missions = state.MissionsState?.Missions ?? new List<IceDiceMissionDTO>();
            // Only the first four missions are shown, one per holder.
            var holders = new[] { View.MissionHolder_0, View.MissionHolder_1, View.MissionHolder_2, View.MissionHolder_3 };
            for (var i = 0; i < holders.Length; i++)
            {
                if (_missions.Count <= i)
                    _missions.Add(new DiceBonusMissionPositionInfo { HolderView = holders[i] });
                var info = _missions[i];
                info.Mission = missions.ElementAtOrDefault(i);
                if (info.Mission == null)
                {
                    // A holder that has never had a mission has no view yet, so it is left
                    // untouched.
                    info.View?.Modes_mission_empty();
                    continue;
                }

                // The view is created for a holder's first mission and then reused for the
                // missions after it.
                if (!info.IsInitialized)
                {
                    var missionView = _viewFactory.CreateView<DiceMainPagebonusMissionSceneViewBase>();
                    missionView.Initialize();
                    var holder = info.HolderView;
                    View.Marshal(() => holder.AddChild(missionView));
                    info.View = missionView;
                    info.IsInitialized = true;
                }

                // For example, progress 3 and goal 10 show "3/10". Roll-dice missions write into
                // the roll counter and all other types into the move counter.
                var text = $"{info.Mission.Progress.GetValueOrDefault()}/{info.Mission.Goal.GetValueOrDefault()}";
                if (info.Mission.Type == DiceConstants.RollDicesMission)
                    info.View.MissionRollCount.Text = text;
                else
                    info.View.MissionMoveCount.Text = text;
                info.View.Modes_mission_active();
            }
        }

        private async Task RollClicked()
        {
            // This snapshot is taken before the server call. It supplies the round the pawn walks,
            // the ids used for mission tracking, and the previous state for the round map.
            var before = _featureManager.State;
            if (_rolling || before == null)
                return;

            // With no dice left, a click opens the dice offer instead of rolling.
            if (before.DiceAttempts.GetValueOrDefault() <= 0)
            {
                await BuyDices().ConfigureAwait(false);
                return;
            }

            // The flag is set before the first await, so further clicks, closing and booster
            // purchases return early until the finally block.
            _rolling = true;
            View.rollBtn_dis();
            try
            {
                _featureClientEvents.PopupEvent(DicePopupName.MainPopup, DicePopupEventValue.Click);
                await _tutorial.TryToPromoteToNextTutorialStep().ConfigureAwait(false);

                var reward = await _featureManager.Dice().ConfigureAwait(false);
                // A null reward ends the roll here; the finally block still resets the flag and
                // redraws.
                if (reward == null)
                    return;

                var round = CurrentRound(before);
                var moves = reward.Moves ?? new List<IceDiceResultDTO>();
                // The dice animation plays first, then every move in order, each awaited.
                await PlayRoll(moves, reward.BoosterUsed == true).ConfigureAwait(false);
                foreach (var move in moves)
                    await PlayMove(move, round, before).ConfigureAwait(false);

                await TryToCompleteRound(before).ConfigureAwait(false);
                await _tutorial.TryToShowCurrentTutorialStep().ConfigureAwait(false);
            }
            finally
            {
                _rolling = false;
                // Runs even when the server call or an animation throws, so the popup is never
                // left locked.
                ShowState();
            }
        }

        /// <summary>
        /// The dice fall on the first move's count; a booster rolls two.
        /// </summary>
        private async Task PlayRoll(List<IceDiceResultDTO> moves, bool boosterUsed)
        {
            // Only the first move's tile count picks the die face.
            var tiles = moves.FirstOrDefault()?.TilesMoved;
            if (tiles == null)
                return;

            var roll = _viewFactory.CreateView<DiceRollDiceRollViewBase>();
            roll.Initialize();
            View.Marshal(() =>
            {
                // Any earlier roll view in the holder is disposed before the new one is added.
                View.DiceRollHolder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                View.DiceRollHolder.AddChild(roll);
            });
            // The face index is tiles minus one, floored at 0: 4 tiles gives 3, and 0 tiles gives
            // 0. The roll animation index is 1 with a booster and 0 without.
            roll.FindById(roll.DiceName)?.SendEventIfNeeded(string.Format(roll.DiceFormat, Math.Max(0, tiles.Value - 1)));
            await roll.Modes.SendEventAndWait(string.Format(roll.DiceRollFormat, boosterUsed ? 1 : 0), true).ConfigureAwait(false);
        }

        /// <summary>
        /// The pawn walks sector by sector around the board; the sector it lands on pays its prize
        /// (a jackpot sector through the jackpot wheel) and the missions it completed are marked.
        /// </summary>
        private async Task PlayMove(IceDiceResultDTO move, IceDiceRoundStateDTO round, IceDiceStateDTO before)
        {
            // The start is PositionBefore, else the round's current position, else 0. A missing
            // PositionAfter means no walk.
            var position = move.PositionBefore ?? round?.CurrentPosition ?? 0;
            var target = move.PositionAfter ?? position;
            // Steps wrap modulo Sector0Count and are capped at Sector0Count, so a target that is
            // never reached cannot loop forever. With 24 sectors, going from 22 to 2 passes 23, 0,
            // 1, 2.
            for (var i = 0; i < View.Sector0Count && position != target; i++)
            {
                position = (position + 1) % View.Sector0Count;
                _pawn.Modes.SendEvent(_pawn.FigureMoveState);
                await GameTimer.Wait(_pawn.GetMoveDuration());
                PlacePawn(position);
            }

            var step = move.Step;
            // A jackpot sector hands the round's jackpots (or an empty list) and the move to the
            // jackpot popup, and waits for it.
            if (step?.RewardOptions != null && step.RewardOptions.ContainsKey(JackpotType))
            {
                await Operation.Context.StartChildOperation<DiceJackpotPopupOperation>(round?.Jackpots ?? new List<KeyValueActionParam_Double>(), move).ConfigureAwait(false);
            }
            else if (step?.RewardCurrency == CoinsCurrency)
            {
                var coins = step.RewardValue.GetValueOrDefault();
                _pawn.CoinPrizeText.Text = NumberFormatter.FormatCoinsShort2RoundDown(coins, 1000);
                _pawn.ItemCollectAnimStates.SendEventIfNeeded(_pawn.ItemCollectCoinsAnimState);
                // The won coins are added to the locally held balance right away.
                _userInfoHolder.User.Balance += coins;
            }

            foreach (var mission in move.CompletedMissions ?? new List<IceDiceMissionDTO>())
            {
                // Each completed mission is matched to its holder by Id, and the round and
                // campaign in the tracking event come from the pre-roll snapshot.
                _missions.FirstOrDefault(m => m.Mission?.Id == mission.Id)?.View?.Modes_mission_completed();
                _featureClientEvents.TrackMissionRewarded(before.CampaignId?.ToString(), before.CurrentRound?.ToString(), mission.Id, mission.Type);
            }
        }

        /// <summary>
        /// A round whose goal is reached and not yet rewarded is collected on the server and shown;
        /// the round map then moves on from the round played. After the last round a new cycle
        /// starts.
        /// </summary>
        private async Task TryToCompleteRound(IceDiceStateDTO before)
        {
            var state = _featureManager.State;
            var rounds = state?.Rounds;
            // Finds the first round in the list that is not rewarded, has a positive goal, and has
            // progress at or above that goal. Null rounds give -1, and the method returns.
            var completed = rounds?.FindIndex(r => r != null && r.Rewarded != true && r.RoundProgress.GetValueOrDefault() >= r.RoundGoal.GetValueOrDefault() && r.RoundGoal > 0) ?? -1;
            if (completed < 0)
                return;

            // The list index becomes a 1-based round number. With 5 rounds, index 4 gives round 5,
            // which is the last.
            var roundIndex = completed + 1;
            var lastRound = roundIndex >= rounds.Count;
            var reward = await _featureManager.CollectRoundReward().ConfigureAwait(false);
            // If collection returns null, no win animation or popups follow.
            if (reward == null)
                return;

            // The win animation is named by round number and is not awaited.
            TaskEx.FireAndForget(_yeti.RunModesAnimation($"round_{roundIndex}_win"), Log);
            if (lastRound)
                await Operation.Context.StartChildOperation<DiceLastRoundRewardOperation>(reward, roundIndex).ConfigureAwait(false);
            else
                await Operation.Context.StartChildOperation<DiceRoundRewardOperation>(reward, roundIndex).ConfigureAwait(false);

            // The round map gets the pre-roll state and the state after collection.
            await Operation.Context.StartChildOperation<DiceRoundOperation>(before, _featureManager.State).ConfigureAwait(false);

            // A new cycle starts after the last round, or when the server marks the state
            // Finished. The cycle is started on the manager before its popup opens.
            if (lastRound || _featureManager.State?.Finished == true)
            {
                await _featureManager.StartNextCycle().ConfigureAwait(false);
                await Operation.Context.StartChildOperation<DiceNewCycleOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The dice offer opens in its own popup; a purchase there reloads the state.
        /// </summary>
        private async Task BuyDices()
        {
            // The child popup returns true on a purchase. Only then is the state reloaded, but the
            // popup redraws either way.
            var bought = await Operation.Context.StartChildOperation<DiceOutOfDicesOperation, bool>().ConfigureAwait(false);
            if (bought)
                await _featureManager.Refresh().ConfigureAwait(false);
            ShowState();
        }

        private async Task BuyBooster()
        {
            var option = Offer(DiceConstants.BoosterPurchaseType);
            // Without a booster offer, or during a roll, the button does nothing.
            if (option == null || _rolling)
                return;

            _featureClientEvents.PopupEvent(DicePopupName.MainPopup, DicePopupEventValue.BuyBooster);
            // The success handler and the purchase analytics are scoped to this single purchase
            // and end when Purchase completes or throws.
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(DiceSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics(DiceConstants.ClientPropertyFeatureName, DiceConstants.PurchaseEventName, DiceConstants.PurchasePrefix, option, _paymentService, _analyticsService, _fbLogger))
            {
                await _paymentService.Purchase(option, _featureManager.State.PaymentOptionsWrapper.Source, option.Id).ConfigureAwait(false);
            }
            ShowState();
        }

        /// <summary>
        /// The prices and amounts of the dice and booster offers; a button without its offer is
        /// disabled.
        /// </summary>
        private async Task SetupOffers()
        {
            var dices = Offer(DiceConstants.DicePurchaseType);
            var booster = Offer(DiceConstants.BoosterPurchaseType);
            var options = new[] { dices, booster }.Where(o => o != null).ToList();
            // Only the offers that exist are prepared, and the call is skipped when there are
            // none.
            if (options.Count > 0)
                await _priceFormatter.Prepare(options).ConfigureAwait(false);

            if (dices != null)
            {
                View.BuyPOBtnpriceTxt.SetupLocalPriceSafe(_priceFormatter, dices);
                // The amount label shows the offer's EndValue.
                View.PO_amount.Text = NumberFormatter.FormatCoinsShortRoundDown(dices.EndValue);
            }
            if (booster != null)
            {
                View.BuyDCBtnpriceTxt.SetupLocalPriceSafe(_priceFormatter, booster);
                View.DC_amount.Text = NumberFormatter.FormatCoinsShortRoundDown(booster.EndValue);
            }
            else
            {
                View.BuyDCBtn.SendEventIfNeeded(View.DisState);
            }
        }
    }
}
