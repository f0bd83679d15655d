/*
 * Sets up the race screen when its operation initializes and afterwards redraws it from the race
 * manager's state. Envelope taps, purchases and closing all check the manager's
 * UseEnvelopesInProgress flag, so while a move is on the server the screen cannot close, nothing
 * can be bought, no other envelope can be spent, and ShowState disables the envelope buttons.
 * During a move the old continent stays on screen while the reward, globe and new-round child
 * operations run one after another; the current continent is drawn again when the move ends.
 * IsFeatureOpened stays set from initialization until OnStop.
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
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.UI;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.FeaturePlugins.FantasticRace.UI.Rewards;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Fanrace.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    /// <summary>
    /// Runs the race screen: the envelopes held, the timer, the grand prize and the map of the
    /// continent the player is on. An envelope tap spends it on the server and shows what the move
    /// won: the prizes of the steps passed, or the challenge reward when the move finished a
    /// challenge; a finished continent plays on the globe, and a finished round starts the next.
    /// </summary>
    public class FantasticRacePopupController : OperationControllerBase<FantasticRacePopupOperation, FantasticRacePopupView>
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IFantasticRacePiggyManager _piggyManager;

        /// <summary>
        /// The map view now on screen; it is built by ShowMap and is null until the first call.
        /// </summary>
        private FantasticRaceMapView _map;
        /// <summary>
        /// Index of the continent whose map is built. It starts at -1 so the first ShowMap call
        /// always builds a map.
        /// </summary>
        private int _shownMap = -1;
        /// <summary>
        /// Key of the last challenge announced by this controller, in the ChallengeKey form, so
        /// each challenge is announced only once per opening of the screen.
        /// </summary>
        private string _announcedChallenge;

        public FantasticRacePopupController(FantasticRacePopupView view, FantasticRacePopupOperation operation,
            IFantasticRaceManager featureManager, IFantasticRaceClientEvents featureClientEvents, IViewFactory viewFactory,
            IStoredProperties storedProperties, IClientProperties clientProperties, IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade, IPriceFormatter priceFormatter, IFantasticRacePiggyManager piggyManager)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _priceFormatter = priceFormatter;
            _piggyManager = piggyManager;
        }

        /// <summary>
        /// A new array is built on each access. It ties each envelope type to its button, the
        /// button's state node and its count text; the Gold type uses the Yellow nodes.
        /// </summary>
        private (EnvelopeType type, ButtonNode button, Node states, BitmapTextNode amount)[] Envelopes => new[]
        {
            (EnvelopeType.Red, View.RedBtn, View.RedBtnbtnStates, View.RedBtnbtnStatesamount),
            (EnvelopeType.Blue, View.BlueBtn, View.BlueBtnbtnStates, View.BlueBtnbtnStatesamount),
            (EnvelopeType.Green, View.GreenBtn, View.GreenBtnbtnStates, View.GreenBtnbtnStatesamount),
            (EnvelopeType.Black, View.BlackBtn, View.BlackBtnbtnStates, View.BlackBtnbtnStatesamount),
            (EnvelopeType.Gold, View.YellowBtn, View.YellowBtnbtnStates, View.YellowBtnbtnStatesamount),
        };

        /// <summary>
        /// Wires the handlers first, then draws the counts and the player's current continent, then
        /// adds the piggy button. The buy offer is awaited last because formatting its price is
        /// asynchronous.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            // The race panel reads this flag and holds back its challenge tooltips while this
            // screen is open; OnStop clears it.
            _featureManager.IsFeatureOpened = true;
            _featureClientEvents.PopupEvent(FantasticRacePopupName.Map, FantasticRacePopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.globalMapBtnClicked += act, act => View.globalMapBtnClicked -= act, () => ShowGlobe(null, false));
            SetupActionEventHandler(act => View.btnGrandPrizeClicked += act, act => View.btnGrandPrizeClicked -= act, View.tooltip_tooltips_grandPrize);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            foreach (var envelope in Envelopes)
            {
                // Each handler captures the type and button of its own envelope.
                var type = envelope.type;
                var button = envelope.button;
                SetupEventHandler(act => button.Clicked += act, act => button.Clicked -= act, () => EnvelopeClicked(type));
            }
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            // If the race ends while the screen is open, the screen closes, unless a move is in
            // progress (see Close).
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            ShowState();
            // A state that has no map index falls back to the first continent.
            ShowMap(_featureManager.State?.MapIndex ?? 0);
            SetupPiggy();
            await SetupBuyOffer().ConfigureAwait(false);
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // The tutorial globe runs first, so any challenge announcement comes after it.
            await TryToShowTutorial().ConfigureAwait(false);
            await TryToAnnounceChallenge().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            // Cleared before the base stop, so the race panel may show challenge tooltips again.
            _featureManager.IsFeatureOpened = false;
            _featureClientEvents.PopupEvent(FantasticRacePopupName.Map, FantasticRacePopupEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            // Closing is refused while an envelope move is on the server. Once the operation has
            // completed, a second close, from the button or from EndFeature, does nothing.
            if (_featureManager.UseEnvelopesInProgress || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        private Task InfoClicked() => Operation.Context.StartChildOperation<FantasticRaceInfoOperation>();

        /// <summary>
        /// Runs on every update of the view. When ShowTimer is off, the race timer is hidden
        /// instead of written.
        /// </summary>
        private void UpdateTimer()
        {
            if (_featureManager.ShowTimer)
                View.TimerText.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
            else
                View.TimerStates.SendEventIfNeeded("hide_timer");

            var challenge = ActiveChallenge(_featureManager.State);
            // The challenge timer is written only while a challenge is running and a map has been
            // built.
            if (challenge != null && _map?.Map != null)
                _map.Map.ChallengeView.TimerText.Text = TimeUtils.FormatFeatureTimer(_featureManager.GetChallengeTimeToEnd(challenge));
        }

        /// <summary>
        /// Envelope counts, with the buttons of the types held enabled; the grand prize and the
        /// continents collected.
        /// </summary>
        private void ShowState()
        {
            var state = _featureManager.State;
            foreach (var envelope in Envelopes)
            {
                var count = _featureManager.GetEnvelopeCount(envelope.type);
                envelope.amount.Text = NumberFormatter.Format(count);
                // A button is enabled only for a type the player holds and only when no move is in
                // progress; for example, a count of 0 or a running move gives "dis".
                envelope.button.SendEventIfNeeded(count > 0 && !_featureManager.UseEnvelopesInProgress ? "up" : "dis");
            }
            View.WinText.Text = NumberFormatter.FormatLongCoins1K(Math.Round(state?.GrandPrize ?? 0));
            // The flag state is chosen by the continent index; for example, map index 2 sends
            // "collected_2".
            View.FlagCollected.SendEventIfNeeded("collected_" + (state?.MapIndex ?? 0));
            UpdateTimer();
        }

        /// <summary>
        /// Shows the map of the continent at the index, building it on a change of continent; the
        /// index is clamped to the continents that exist.
        /// </summary>
        private void ShowMap(int mapIndex)
        {
            var continents = _featureManager.Continents;
            // The index is clamped to the list of continents; with 5 continents, 7 becomes 4 and
            // -1 becomes 0.
            mapIndex = Math.Max(0, Math.Min(continents.Count - 1, mapIndex));
            // A map is rebuilt only when the continent changes. Otherwise the existing map is kept
            // and only its progress is redrawn.
            if (mapIndex != _shownMap || _map == null)
            {
                var map = new FantasticRaceMapView(CreateContinentMap(continents[mapIndex]), _viewFactory);
                map.Initialize();
                View.Marshal(() =>
                {
                    // The old map is disposed before the new one is added, so the holder holds a
                    // single map.
                    View.LandHolder_0.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    View.LandHolder_0.AddChild(map);
                });
                map.Avatar.Modes_show_avatar();
                _map = map;
                _shownMap = mapIndex;
            }
            ShowProgress();
        }

        private Node CreateContinentMap(Continent continent)
        {
            switch (continent)
            {
                case Continent.America: return _viewFactory.CreateView<FantasticRaceAmericaMapView>();
                case Continent.Africa: return _viewFactory.CreateView<FantasticRaceAfricaMapView>();
                case Continent.Europe: return _viewFactory.CreateView<FantasticRaceEuropaMapView>();
                case Continent.Asia: return _viewFactory.CreateView<FantasticRaceAsiaMapView>();
                // Australia, and any other Continent value, use the Australia map.
                default: return _viewFactory.CreateView<FantasticRaceAustraliaMapView>();
            }
        }

        /// <summary>
        /// Stations behind the player show as reached, the next one as active, the rest as not
        /// reached; the bars fill with the progress and the avatar stands at its end. Continents
        /// before the current one are complete, later ones untouched.
        /// </summary>
        private void ShowProgress()
        {
            var state = _featureManager.State;
            // Progress can be drawn only when the state has a map at the shown index.
            var steps = state?.Maps?.ElementAtOrDefault(_shownMap)?.Steps;
            if (steps == null || _map == null)
                return;

            // Any steps beyond FantasticRaceConstants.StepsCount are not drawn.
            var stepsCount = Math.Min(steps.Count, FantasticRaceConstants.StepsCount);
            var progress = MapProgress(state.MapIndex ?? 0, state.MapProgress ?? 0, _shownMap, stepsCount);
            for (var i = 0; i < stepsCount; i++)
            {
                var station = _map.MapNode.FindById("station_" + i);
                // With progress 2.5 on 5 steps, stations 0 and 1 get "active_static" (1 and 2 are
                // at most 2.5), station 2 gets "active" because floor(2.5) is 2, and stations 3
                // and 4 get "dis".
                station?.SendEventIfNeeded(i + 1 <= progress ? "active_static" : i == (int)Math.Floor(progress) ? "active" : "dis");
                var winText = station?.FindById<BitmapTextNode>("winText");
                // The station's label shows the step's coins reward, found by matching the reward
                // currency to the description of the Coins reward type.
                var coins = steps[i].Rewards?.FirstOrDefault(r => r.RewardCurrency == FantasticRaceRewardType.Coins.GetDescription());
                if (winText != null && coins != null)
                    winText.Text = NumberFormatter.FormatLongCoins1K(Math.Round(coins.RewardValue.GetValueOrDefault()));

                var bar = _map.MapNode.FindById<ProgressBarNode>("progress_" + i);
                if (bar != null)
                    bar.Numeric.Value = (float)Math.Max(0, Math.Min(1, progress - i));
            }

            // A finished map puts the avatar on the last station. Otherwise it goes on the bar it
            // is on; for example, progress 2.5 uses progress_2.
            var holder = progress >= stepsCount
                ? _map.MapNode.FindById("station_" + (stepsCount - 1))?.FindById("avatarHolder")
                : _map.MapNode.FindById("progress_" + (int)Math.Floor(progress))?.FindById("avatarHolder");
            if (holder != null)
                _map.Avatar.TransformModel.Position = holder.PositionToParent(_map);

            var challenge = ActiveChallenge(state);
            if (_map.Map != null)
            {
                // The challenge marker shows only when the running challenge lies on the continent
                // being shown.
                if (challenge != null && challenge.MapIndex.GetValueOrDefault() == _shownMap)
                    _map.Map.ChallengeView.Modes_show();
                else
                    _map.Map.ChallengeView.Modes_hide();
            }
        }

        /// <summary>
        /// The progress made on the given map: all of its steps for a map behind the current one,
        /// none for a later one.
        /// </summary>
        private static double MapProgress(int currentMap, double mapProgress, int mapIndex, int stepsCount)
        {
            // The result is measured in steps. With the player on map 2, map 1 returns stepsCount,
            // map 3 returns 0, and map 2 returns the player's progress clamped to between 0 and
            // stepsCount.
            if (mapIndex < currentMap)
                return stepsCount;
            if (mapIndex > currentMap)
                return 0;
            return Math.Min(stepsCount, Math.Max(0, mapProgress));
        }

        /// <summary>
        /// The first challenge that is neither rewarded nor timed out.
        /// </summary>
        private WormHoleDTO ActiveChallenge(FantasticRaceStateDTO state) =>
            state?.WormHoles?.FirstOrDefault(p => p.Rewarded != true && _featureManager.GetChallengeTimeToEnd(p).TotalMilliseconds > 0);

        /// <summary>
        /// Matches a challenge by its map and step index, not by object; for example, map 2 and
        /// step 3 give "2.3". Null indices count as 0.
        /// </summary>
        private static string ChallengeKey(WormHoleDTO challenge) =>
            challenge == null ? null : $"{challenge.MapIndex.GetValueOrDefault()}.{challenge.StepIndex.GetValueOrDefault()}";

        private async Task EnvelopeClicked(EnvelopeType type)
        {
            // Taps are ignored during a move and for a type the player has none of.
            if (_featureManager.UseEnvelopesInProgress || _featureManager.GetEnvelopeCount(type) <= 0)
                return;

            // Set before the server call, so the ShowState call below draws every envelope button
            // disabled.
            _featureManager.UseEnvelopesInProgress = true;
            try
            {
                _featureClientEvents.PopupEvent(FantasticRacePopupName.Map, FantasticRacePopupEventValue.Click);
                var envelope = Envelopes.First(e => e.type == type);
                envelope.states.SendEvent("press_anim");

                var before = _featureManager.State;
                var mapBefore = before?.MapIndex ?? 0;
                // The challenge is taken before the move, so ShowRewards can check whether this
                // move completed it.
                var challenge = ActiveChallenge(before);

                var result = await _featureManager.Progress(type).ConfigureAwait(false);
                ShowState();
                // The continent the move started on stays on screen while the rewards play, even
                // if the move reached the next continent.
                ShowMap(mapBefore);
                // A null result shows no rewards and no globe, but the finally block still redraws
                // the screen.
                if (result == null)
                    return;

                await ShowRewards(result, challenge).ConfigureAwait(false);

                // The continent just finished plays on the globe, which goes on to the next one.
                if (result.RoundFinished == true || result.MapIndex.GetValueOrDefault(mapBefore) > mapBefore)
                {
                    // The finished map is read from the state after the move, at the index the
                    // move started from.
                    var finishedMap = _featureManager.State?.Maps?.ElementAtOrDefault(mapBefore);
                    if (finishedMap != null)
                        await ShowGlobe(finishedMap, false).ConfigureAwait(false);
                }

                if (result.RoundFinished == true)
                {
                    // The next cycle is started before the new-round popup opens.
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
                    await Operation.Context.StartChildOperation<FantasticRaceNewRoundOperation>().ConfigureAwait(false);
                }
            }
            finally
            {
                // Runs even when the server call throws, so the envelope buttons and closing are
                // not left blocked. The current continent is drawn again afterwards.
                _featureManager.UseEnvelopesInProgress = false;
                ShowState();
                ShowMap(_featureManager.State?.MapIndex ?? 0);
            }

            // This step is reached only when the move did not throw. A challenge that the move
            // brought on is announced here.
            await TryToAnnounceChallenge().ConfigureAwait(false);
        }

        /// <summary>
        /// A move that completed the running challenge pays its steps together as the challenge
        /// reward; otherwise each step passed shows its own prize. The grand prize comes last.
        /// </summary>
        private async Task ShowRewards(FantasticRaceProgressResultDTO result, WormHoleDTO challenge)
        {
            var stepResults = result.StepResults ?? new List<FantasticRaceStepResultDTO>();
            var key = ChallengeKey(challenge);
            // The challenge counts as won when the one running before the move is marked Rewarded
            // in the state after it.
            var challengeWon = key != null && _featureManager.State?.WormHoles?.Any(w => ChallengeKey(w) == key && w.Rewarded == true) == true;

            // A won challenge with no step results falls through to the per-step loop, which then
            // shows nothing.
            if (challengeWon && stepResults.Count > 0)
            {
                await Operation.Context.StartChildOperation<FantasticRaceChallengeGoalReachedPopupOperation>().ConfigureAwait(false);
                await Operation.Context.StartChildOperation<FantasticRaceChallengeRewardPopupOperation>(stepResults).ConfigureAwait(false);
            }
            else
            {
                foreach (var stepResult in stepResults)
                    await Operation.Context.StartChildOperation<FantasticRaceStepPrizeOperation>(stepResult).ConfigureAwait(false);
            }

            if (result.GrandPrizeReward != null)
                await Operation.Context.StartChildOperation<FantasticRaceStepPrizeOperation>(result.GrandPrizeReward).ConfigureAwait(false);
        }

        /// <summary>
        /// The globe completes with the continent the player picked, whose map is then shown.
        /// </summary>
        private async Task ShowGlobe(FantasticRaceMapDTO finishedMap, bool isTutorial)
        {
            var continent = await Operation.Context.StartChildOperation<FantasticRaceGlobeOperation, Continent>(finishedMap, isTutorial).ConfigureAwait(false);
            // Continent.None means no continent was picked, and the map stays as it is.
            if (continent != Continent.None)
                ShowMap(_featureManager.Continents.IndexOf(continent));
        }

        /// <summary>
        /// The first visit, with the tutorial on, walks through the globe once.
        /// </summary>
        private async Task TryToShowTutorial()
        {
            // The tutorial runs only when the client property turns it on and the stored flag has
            // not yet been set.
            if (!_clientProperties.Get(FantasticRaceConstants.ClientProperties.Tutorial.Enabled, false) ||
                _storedProperties.GetClientProperty(FantasticRaceConstants.StoredProperties.TutorialShown, false))
                return;

            // The flag is saved before the globe runs, so the tutorial is not shown again even if
            // the globe is left early.
            await _storedProperties.SaveProperty(FantasticRaceConstants.StoredProperties.TutorialShown, true.ToString()).ConfigureAwait(false);
            await ShowGlobe(null, true).ConfigureAwait(false);
        }

        /// <summary>
        /// A running challenge on the player's continent is announced once while the screen is
        /// open.
        /// </summary>
        private async Task TryToAnnounceChallenge()
        {
            var state = _featureManager.State;
            var challenge = ActiveChallenge(state);
            var key = ChallengeKey(challenge);
            // A null key means no challenge is running, and the check stops before challenge and
            // state are read. A challenge on another continent, or a screen that has already
            // closed, gets no announcement.
            if (key == null || key == _announcedChallenge || challenge.MapIndex.GetValueOrDefault() != (state.MapIndex ?? 0) || Operation.IsCompleted)
                return;

            // The key is recorded before the popup runs, so a second call cannot start the same
            // popup again.
            _announcedChallenge = key;
            await Operation.Context.StartChildOperation<FantasticRaceChallengeStartPopupOperation>(challenge).ConfigureAwait(false);
        }

        private async Task SetupBuyOffer()
        {
            var option = _featureManager.State?.PaymentOptionWrapper?.PaymentOption;
            if (option == null)
            {
                // Without a payment option the buy button is disabled.
                View.buyBtn_dis();
                return;
            }

            // The formatter is prepared with the option before its local price is written.
            await _priceFormatter.Prepare(new List<PaymentOptionDTO> { option }).ConfigureAwait(false);
            // The offer's envelope count is taken from the option's EndValue.
            View.Envelopeamount.Text = NumberFormatter.Format(option.EndValue);
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
            View.buyBtn_up();
        }

        private async Task BuyClicked()
        {
            var wrapper = _featureManager.State?.PaymentOptionWrapper;
            // Buying is blocked while a move is on the server.
            if (wrapper?.PaymentOption == null || _featureManager.UseEnvelopesInProgress)
                return;

            _featureClientEvents.PopupEvent(FantasticRacePopupName.Map, FantasticRacePopupEventValue.Buy);
            // The success handler refreshes the race, so the envelopes bought are counted.
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(FantasticRaceSuccessHandler)))
            {
                await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
            }
            // The counts are redrawn after the purchase returns.
            ShowState();
        }

        /// <summary>
        /// The race's piggy bank opens from its button while the piggy is on.
        /// </summary>
        private void SetupPiggy()
        {
            // Without a piggy bank the holder stays empty and no handler is wired.
            if (!_piggyManager.Enabled || _piggyManager.PiggyBankInfo == null)
                return;

            var piggy = _viewFactory.CreateView<FantasticRacePiggyBtnViewBase>();
            piggy.Initialize();
            View.Marshal(() => View.PiggyFeatureHolder.AddChild(piggy));
            piggy.Modes_show();
            SetupEventHandler(act => piggy.openBtnClicked += act, act => piggy.openBtnClicked -= act,
                () => Operation.Context.StartChildOperation<FantasticRacePiggyOperation>());
        }
    }
}
