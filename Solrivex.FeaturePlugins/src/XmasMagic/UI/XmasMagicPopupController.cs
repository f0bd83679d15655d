/*
 * Runs the event's map popup. Initialization marks the feature open, wires the buttons and the
 * manager's ProgressUpdate and EndFeature events, then fills the state, the offer, the piggy
 * button and the map at the state's index; the tutorial is started from OnStart. A play click sets
 * UseChipsInProgress, which also blocks close and buy, calls Progress on the manager, shows the
 * reached map and then each reward popup in turn, and starts the next cycle when the round is
 * finished. Map scenes are built on first show into _maps, and _shownMap tracks the one on screen.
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
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Piggy;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.FeaturePlugins.XmasMagic.UI.Maps;
using Solrivex.FeaturePlugins.XmasMagic.UI.Rewards;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.XmasMagic.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    /// <summary>
    /// Runs the holiday map: the snowflakes held, the timer, the grand prize, the offer and each
    /// map's bags. Play spends a snowflake on the server and shows what the move won in turn: a
    /// gift, a bag, the workshop at the end of a map, a chip challenge reached, a new challenge,
    /// and the grand prize, after which the next cycle starts. The reward popups fly their coins
    /// through UpdateBalance. On the first visit the tutorial plays over the map.
    /// </summary>
    public class XmasMagicPopupController : OperationControllerBase<XmasMagicPopupOperation, XmasMagicPopupView>
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IXmasMagicClientEvents _clientEvents;
        private readonly IXmasMagicPiggyManager _piggyManager;
        private readonly IViewFactory _viewFactory;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        private readonly DynamicBalancePanelHelper _balancePanelHelper;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;
        /// <summary>
        /// One scene per map, indexed by map; a slot stays null until ShowMap first shows that map.
        /// </summary>
        private readonly Node[] _maps = new Node[XmasMagicConstants.MapsCount];
        /// <summary>
        /// Index of the map on screen; back and next step from it, and ShowMap keeps it in range.
        /// </summary>
        private int _shownMap;
        /// <summary>
        /// Set only once the tutorial has been built in this popup; Close and PlayClicked check it.
        /// </summary>
        private XmasMagicTutorialView _tutorial;

        public XmasMagicPopupController(XmasMagicPopupView view, XmasMagicPopupOperation operation,
            IXmasMagicManager featureManager, IXmasMagicClientEvents clientEvents, IXmasMagicPiggyManager piggyManager,
            IViewFactory viewFactory, IPaymentService paymentService, IPriceFormatter priceFormatter,
            DynamicBalancePanelHelper balancePanelHelper, IClientProperties clientProperties, IStoredProperties storedProperties)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _clientEvents = clientEvents;
            _piggyManager = piggyManager;
            _viewFactory = viewFactory;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
            _balancePanelHelper = balancePanelHelper;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The flag stays true from here until OnStop clears it.
            _featureManager.IsFeatureOpened = true;
            _clientEvents.PopupEvent(XmasMagicPopupName.Map, XmasMagicPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, () => Operation.Context.StartChildOperation<XmasMagicInfoOperation>());
            SetupEventHandler(act => View.playBtnClicked += act, act => View.playBtnClicked -= act, PlayClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupActionEventHandler(act => View.backBtnClicked += act, act => View.backBtnClicked -= act, () => ShowMap(_shownMap - 1));
            SetupActionEventHandler(act => View.nextBtnClicked += act, act => View.nextBtnClicked -= act, () => ShowMap(_shownMap + 1));
            SetupActionEventHandler(act => View.grandPrizeTooltipBtnClicked += act, act => View.grandPrizeTooltipBtnClicked -= act, View.tooltip_grandPrizeTooltip_show);
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            // Any state change from the manager redraws the grand prize, the timer and the
            // snowflakes.
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, ShowState);
            // EndFeature goes through the same checks in Close as the close button.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            View.Modes_show();
            ShowState();
            SetupOffer();
            SetupPiggyBank();
            // Opens on the state's current map, or the first map when there is no state.
            ShowMap(_featureManager.State?.MapIndex ?? 0);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The tutorial is started from OnStart, not from initialization, and runs through
            // ExecuteSafe.
            ExecuteSafe(StartTutorialIfNeeded);
        }

        protected override void OnStop()
        {
            _featureManager.IsFeatureOpened = false;
            _clientEvents.PopupEvent(XmasMagicPopupName.Map, XmasMagicPopupEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            // Closing is refused during a play move, while the tutorial runs, or when the
            // operation has already completed.
            if (_featureManager.UseChipsInProgress || _tutorial?.TutorialStarted == true || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Flies the coins a reward popup credited from its button to the balance.
        /// </summary>
        public Task UpdateBalance(double coins, Vector2D startPosition)
        {
            // The returned task lets the reward popup await the coins' flight to the balance.
            return _balancePanelHelper.Show(View, startPosition, coins);
        }

        private void UpdateTimer()
        {
            // Called on each view update; without state the timer text is left as it was.
            if (_featureManager.State == null)
                return;
            View.TimerText.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
        }

        /// <summary>
        /// The grand prize, the timer and the snowflakes on the play button, which is disabled
        /// with none left.
        /// </summary>
        private void ShowState()
        {
            var state = _featureManager.State;
            // A missing state shows a grand prize of 0.
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state?.GrandPrize ?? 0);
            if (_featureManager.ShowTimer) View.timerStates_default_timer(); else View.timerStates_hide_timer();
            UpdateTimer();

            var snowflakes = _featureManager.GetSnowflakesCount(state);
            View.PlayBtnamount.Text = snowflakes.ToString();
            // Example: 3 snowflakes show "3" on an enabled button; 0 shows "0" and disables it.
            if (snowflakes > 0) View.playBtn_up(); else View.playBtn_dis();
        }

        private void SetupOffer()
        {
            var option = _featureManager.State?.PaymentOptionWrapper?.PaymentOption;
            // With no offer the sale panel is hidden and the buy button is made invisible and
            // inactive.
            if (option == null)
            {
                View.salePanel_hotDealController_hide();
                View.BuyBtn.Visible = View.BuyBtn.Active = false;
                return;
            }

            View.SalePanelamount.Text = NumberFormatter.Format(option.EndValue);
            // Missing contribution points show as 0.
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints.GetValueOrDefault());
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
        }

        private async Task BuyClicked()
        {
            var wrapper = _featureManager.State?.PaymentOptionWrapper;
            // No purchase starts without an offer or during a play move.
            if (wrapper?.PaymentOption == null || _featureManager.UseChipsInProgress)
                return;

            _clientEvents.PopupEvent(XmasMagicPopupName.Map, XmasMagicPopupEventValue.Buy);
            // The bought snowflakes arrive through the feature's purchase handler, which refreshes
            // the state and raises ProgressUpdate.
            await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
        }

        /// <summary>
        /// The piggy bank button, shown while the piggy is on; it opens the piggy popup.
        /// </summary>
        private void SetupPiggyBank()
        {
            // When the piggy is off no button is created and View.PiggyBank is left untouched.
            if (!_piggyManager.Enabled)
                return;

            var piggyBank = _viewFactory.CreateView<ChristmasMagicPiggyBtnViewBase>();
            piggyBank.Initialize();
            View.PiggyFeatureHolder.AddChild(piggyBank);
            View.PiggyBank = piggyBank;
            piggyBank.Modes_show();
            SetupEventHandler(act => piggyBank.openBtnClicked += act, act => piggyBank.openBtnClicked -= act,
                () => Operation.Context.StartChildOperation<XmasMagicPiggyOperation>());
        }

        /// <summary>
        /// The tutorial plays once, on the first visit, while the client property allows it.
        /// </summary>
        private async Task StartTutorialIfNeeded()
        {
            // The stored flag counts as set when any string is stored under it, whatever its
            // value.
            if (!_clientProperties.Get(XmasMagicConstants.ClientProperties.Tutorial.Enabled, false) ||
                _storedProperties.GetClientProperty<string>(XmasMagicConstants.StoredProperties.TutorialShown) != null)
                return;

            // The flag is saved before the tutorial view is built, so a tutorial interrupted later
            // is not offered again.
            await _storedProperties.SavePropertySafe(XmasMagicConstants.StoredProperties.TutorialShown, "true").ConfigureAwait(false);

            var tutorial = _viewFactory.CreateView<XmasMagicTutorialView>().SetParentView(View);
            tutorial.SetCompletable(Operation);
            tutorial.Initialize();
            // This runs after an await with ConfigureAwait(false), and the view is attached
            // through View.Marshal.
            View.Marshal(() => View.TutorialHolder.AddChild(tutorial));
            SetupActionEventHandler(act => tutorial.closeBtnClicked += act, act => tutorial.closeBtnClicked -= act, tutorial.TutorialClose);
            SetupActionEventHandler(act => tutorial.okBtnClicked += act, act => tutorial.okBtnClicked -= act, tutorial.TutorialClose);
            // Stored after its buttons are wired, so Close and PlayClicked see the tutorial from
            // here on.
            _tutorial = tutorial;

            await tutorial.StartTutorial().ConfigureAwait(false);
        }

        /// <summary>
        /// Shows one of the maps, building its scene on first use; the index is clamped to the
        /// maps that exist.
        /// </summary>
        private void ShowMap(int mapIndex)
        {
            // With MapsCount 3, as the three holders below expect, -1 becomes 0 and 3 becomes 2.
            mapIndex = Math.Max(0, Math.Min(XmasMagicConstants.MapsCount - 1, mapIndex));
            _shownMap = mapIndex;
            // The map state event "map_" plus the index selects the map the view shows.
            View.Map.SendEventIfNeeded("map_" + mapIndex);

            if (mapIndex > 0) View.backBtn_up(); else View.backBtn_dis();
            if (mapIndex < XmasMagicConstants.MapsCount - 1) View.nextBtn_up(); else View.nextBtn_dis();

            if (_maps[mapIndex] == null)
            {
                _maps[mapIndex] = CreateMap(mapIndex);
                // Holders exist for indexes 0 to 2 only.
                var holder = new[] { View.Map_0_holder, View.Map_1_holder, View.Map_2_holder }[mapIndex];
                _maps[mapIndex].Initialize();
                holder.AddChild(_maps[mapIndex]);
            }
            // Progress is redrawn on every show, also for maps already built.
            ShowProgress(mapIndex);
        }

        private Node CreateMap(int mapIndex)
        {
            switch (mapIndex)
            {
                case 0: return _viewFactory.CreateView<XmasMagicMap0View>();
                case 1: return _viewFactory.CreateView<XmasMagicMap1View>();
                // Any index other than 0 and 1 builds the third map.
                default: return _viewFactory.CreateView<XmasMagicMap2View>();
            }
        }

        /// <summary>
        /// Null when the shown map's scene does not implement IXmasMagicMap.
        /// </summary>
        private IXmasMagicMap ShownMap => _maps[_shownMap] as IXmasMagicMap;

        /// <summary>
        /// The sled stands at the last bag reached and the bags behind it show as reached.
        /// </summary>
        private void ShowProgress(int mapIndex)
        {
            var state = _featureManager.State;
            var steps = state?.Maps?.ElementAtOrDefault(mapIndex)?.Steps;
            // Missing steps or a scene that is not an IXmasMagicMap leave the sled and bags
            // unchanged.
            if (steps == null || !(_maps[mapIndex] is IXmasMagicMap map))
                return;

            var bags = BagsReached(steps, state.MapIndex ?? 0, state.MapProgress ?? 0, mapIndex);
            // The bag count picks both states; for example 2 gives sled_2 and step_2.
            map.SledStates.SendEventIfNeeded("sled_" + bags);
            map.BagsStates.SendEventIfNeeded("step_" + bags);
        }

        /// <summary>
        /// The bags (stations) of the given map the player has passed: all of an earlier map, none
        /// of a later one, and on the current map those before the state's progress.
        /// </summary>
        internal static int BagsReached(List<XmasMagicStepDTO> steps, int currentMap, double mapProgress, int mapIndex)
        {
            // Example: steps [gift, bag, gift, bag, bag] with current map 1 and progress 3.7: for
            // map 0 all 5 steps count and give 3 bags, map 2 gives 0, and map 1 floors 3.7 to 3,
            // takes [gift, bag, gift] and gives 1. Negative progress counts as 0.
            var passed = mapIndex < currentMap ? steps.Count : mapIndex > currentMap ? 0 : (int)Math.Max(0, Math.Floor(mapProgress));
            return steps.Take(passed).Count(IsBag);
        }

        private static bool IsBag(XmasMagicStepDTO step) => step?.Type == XmasMagicConstants.BagPointName;

        private async Task PlayClicked()
        {
            // Nothing happens during another move or with no snowflakes.
            if (_featureManager.UseChipsInProgress || _featureManager.GetSnowflakesCount(_featureManager.State) <= 0)
                return;

            // The flag is set before any await and cleared in finally, so Close, Buy and a second
            // Play stay blocked until the move and all its reward popups end, even on an
            // exception.
            _featureManager.UseChipsInProgress = true;
            try
            {
                _clientEvents.PopupEvent(XmasMagicPopupName.Map, XmasMagicPopupEventValue.Click);
                // The tutorial is advanced only when it has started: to step 9 before the move and
                // to step 10 after the rewards.
                var tutorial = _tutorial?.TutorialStarted == true ? _tutorial : null;
                if (tutorial != null)
                    await tutorial.ProcessToTutorial9().ConfigureAwait(false);

                // The state before the move is kept so ShowRewards can tell which challenges are
                // new or newly rewarded.
                var before = _featureManager.State;
                var map = ShownMap;
                map?.StartMachineAnimation();
                // The machine animation runs only around the server call.
                var result = await _featureManager.Progress().ConfigureAwait(false);
                map?.EndMachineAnimation();

                // Moves to the map the result reports, or stays on the shown map when it reports
                // none.
                ShowMap(result?.MapIndex ?? _shownMap);
                await ShowRewards(result, before?.ChipChallenges).ConfigureAwait(false);

                if (tutorial != null)
                    ExecuteSafe(tutorial.ProcessToTutorial10);

                // After a won round the next cycle starts and the popup moves to that cycle's map.
                if (result?.RoundFinished == true)
                {
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
                    ShowMap(_featureManager.State?.MapIndex ?? 0);
                }
            }
            finally
            {
                _featureManager.UseChipsInProgress = false;
            }
        }

        /// <summary>
        /// Shows each step the move passed in order, then each chip challenge that the move
        /// started, then the grand prize when the round was won.
        /// </summary>
        private async Task ShowRewards(XmasMagicProgressResultDTO result, List<CashInVegasChipChallengeDTO> challengesBefore)
        {
            // A missing list counts as empty, so every challenge in the new state then counts as
            // new.
            challengesBefore = challengesBefore ?? new List<CashInVegasChipChallengeDTO>();
            var challenges = _featureManager.State?.ChipChallenges ?? new List<CashInVegasChipChallengeDTO>();

            foreach (var stepResult in result?.StepResults ?? new List<XmasMagicStepResultDTO>())
            {
                // A step result without a map index takes the result's index, then the shown
                // map's.
                var mapIndex = stepResult.MapIndex ?? result.MapIndex ?? _shownMap;
                var steps = _featureManager.State?.Maps?.ElementAtOrDefault(mapIndex)?.Steps ?? new List<XmasMagicStepDTO>();
                var stepIndex = stepResult.StepIndex ?? -1;
                var step = steps.ElementAtOrDefault(stepIndex);
                // Unknown or missing step indexes are skipped; -1 never matches a step.
                if (step == null)
                    continue;

                // A step shows a challenge reward when a rewarded challenge on its map ends right
                // after it and was not already rewarded before the move. Example: a ChallengeEnd
                // of 5 matches step 4.
                var challenge = challenges.FirstOrDefault(c => c.Rewarded == true && c.MapIndex == mapIndex
                    && (int)c.ChallengeEnd.GetValueOrDefault() - 1 == stepIndex
                    && !challengesBefore.Any(b => b.Rewarded == true && SameChallenge(b, c)));

                // Checks go in order: challenge, last step of the map (workshop), bag, then a gift
                // with a positive value; a step matching none shows nothing, and a challenge on
                // the last step replaces the workshop popup.
                if (challenge != null)
                    await ShowChallengeReward(challenge, step).ConfigureAwait(false);
                else if (stepIndex == steps.Count - 1)
                    await Operation.Context.StartChildOperation<XmasMagicWorkshopRewardOperation>(step, mapIndex, stepResult, this).ConfigureAwait(false);
                else if (IsBag(step))
                    await Operation.Context.StartChildOperation<XmasMagicBagRewardOperation>(step, mapIndex, BagIndex(steps, stepIndex), stepResult, this).ConfigureAwait(false);
                else if (step.GetRewardValue() > 0)
                    await Operation.Context.StartChildOperation<XmasMagicGiftRewardOperation>(step, this).ConfigureAwait(false);
            }

            // Unrewarded challenges still running that did not exist before the move get a start
            // popup; ToList fixes the set before any popup opens.
            foreach (var challenge in challenges.Where(c => c.Rewarded != true && _featureManager.GetChipChallengeTimeToEnd(c) > TimeSpan.Zero
                && !challengesBefore.Any(b => SameChallenge(b, c))).ToList())
            {
                await Operation.Context.StartChildOperation<XmasMagicChallengeStartPopupOperation>(challenge).ConfigureAwait(false);
            }

            // The grand prize popup comes last, after the steps and challenges.
            if (result?.GrandPrizeReward != null)
                await Operation.Context.StartChildOperation<XmasMagicGrandPrizeRewardOperation>(result.GrandPrizeReward, this).ConfigureAwait(false);
        }

        /// <summary>
        /// A challenge reached pays the gift of its last step times the challenge's multiplier on
        /// top of the gift itself, as the panel announces it.
        /// </summary>
        private Task ShowChallengeReward(CashInVegasChipChallengeDTO challenge, XmasMagicStepDTO step)
        {
            var giftValue = step.GetRewardValue();
            // Example: a gift of 1000 with multiplier 3 gives a reward of 3000 and passes 1000 as
            // the gift; a missing multiplier gives 0.
            var reward = new XmasMagicRewardDTO { RewardValue = giftValue * challenge.ChallengeMultiplier.GetValueOrDefault() };
            return Operation.Context.StartChildOperation<XmasMagicChallengeRewardPopupOperation>(challenge, reward, giftValue, this);
        }

        /// <summary>
        /// Challenges are matched by map, start and end rather than by reference, since the lists
        /// before and after the move come from different states.
        /// </summary>
        private static bool SameChallenge(CashInVegasChipChallengeDTO a, CashInVegasChipChallengeDTO b) =>
            a.MapIndex == b.MapIndex && a.ChallengeStart == b.ChallengeStart && a.ChallengeEnd == b.ChallengeEnd;

        /// <summary>
        /// The bag's number on its map: the stations before it, within the bags a map holds.
        /// </summary>
        internal static int BagIndex(List<XmasMagicStepDTO> steps, int stepIndex) =>
            Math.Min(XmasMagicConstants.BagsCount - 1, steps.Take(stepIndex).Count(IsBag));
    }
}
