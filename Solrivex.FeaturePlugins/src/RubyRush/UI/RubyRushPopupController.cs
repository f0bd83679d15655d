/*
 * Drives the event popup from the manager's State. On initialize it reports the display, wires the
 * view's buttons, per-frame updates and manager events to handlers, opens the page holding the
 * current step and sets up the offers. After start it may show the gold pass popup once per cycle,
 * then collects reached rewards one step at a time. Every progress update, page change or purchase
 * rebuilds the shown page from State. _pageModels keeps that page's nodes so collection can
 * animate them, and _busy stops a collection from overlapping another and blocks purchases while
 * one runs.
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
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.RubyRush.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Main event popup. The rewards tab shows the trail page by page: for each step its progress
    /// station, the free reward and the gold reward (locked without the gold pass). Rewards of
    /// reached steps are collected when the popup opens; the last step's reward gets its own popup.
    /// The missions tab lists the current missions.
    /// </summary>
    public class RubyRushPopupController : OperationControllerBase<RubyRushPopupOperation, RubyRushPopupView>
    {
        /// <summary>
        /// Page index is step index divided by this, so ChangePage, PagesCount and the BuildPage
        /// loop all depend on it.
        /// </summary>
        private const int StepsPerPage = 5;
        /// <summary>
        /// Must match the three view slots listed in each SetupMissions array; a larger value would
        /// index past those arrays.
        /// </summary>
        private const int MissionSlots = 3;

        private readonly IRubyRushManager _featureManager;
        private readonly IRubyRushClientEvents _featureClientEvents;
        private readonly IRubyRushMissionConverter _missionConverter;
        private readonly IViewFactory _viewFactory;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IStoredProperties _storedProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _balancePanelHelper;

        /// <summary>
        /// Holds only the models of the page on screen and is cleared on each rebuild, so a
        /// collected step on another page finds no model and gets no animation.
        /// </summary>
        private readonly List<RubyRushRewardModel> _pageModels = new List<RubyRushRewardModel>();
        /// <summary>
        /// Zero-based page, kept within 0 to PagesCount minus one by ChangePage.
        /// </summary>
        private int _page;
        /// <summary>
        /// True while CollectPendingRewards runs; a second collection returns at once and
        /// BuyClicked does nothing while it is set.
        /// </summary>
        private bool _busy;

        public RubyRushPopupController(
            RubyRushPopupView view,
            RubyRushPopupOperation operation,
            IRubyRushManager featureManager,
            IRubyRushClientEvents featureClientEvents,
            IRubyRushMissionConverter missionConverter,
            IViewFactory viewFactory,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper,
            IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPriceFormatter priceFormatter,
            IStoredProperties storedProperties,
            IUserInfoHolder userInfoHolder,
            DynamicBalancePanelHelper balancePanelHelper)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _missionConverter = missionConverter;
            _viewFactory = viewFactory;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _priceFormatter = priceFormatter;
            _storedProperties = storedProperties;
            _userInfoHolder = userInfoHolder;
            _balancePanelHelper = balancePanelHelper;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Reported before any handler is wired, so it is sent once per popup even if nothing
            // else runs.
            _featureClientEvents.PopupEvent(RubyRushPopupName.RubyRush, RubyRushPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupActionEventHandler(act => View.rewardsBtnClicked += act, act => View.rewardsBtnClicked -= act, ShowRewards);
            SetupActionEventHandler(act => View.missionsBtnClicked += act, act => View.missionsBtnClicked -= act, ShowMissions);
            SetupActionEventHandler(act => View.arrowLeftClicked += act, act => View.arrowLeftClicked -= act, () => ChangePage(-1));
            SetupActionEventHandler(act => View.arrowRightClicked += act, act => View.arrowRightClicked -= act, () => ChangePage(1));
            // Both buy buttons share BuyClicked, which finds its offer by the source string.
            SetupEventHandler(act => View.btnBuyPassClicked += act, act => View.btnBuyPassClicked -= act,
                () => BuyClicked(RubyRushConstants.PaymentOptionSourcePass));
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act,
                () => BuyClicked(RubyRushConstants.PaymentOptionSourceRuby));
            // The view raises OnUpdate every frame, so both timer texts are rewritten each frame.
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimers);
            // Any progress change rebuilds the whole trail page, the missions and the timers.
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, UpdateView);
            // The end of the feature closes the popup through the same guarded path as the close
            // button.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, CloseClicked);

            // Opens on the page holding the current step, for example step index 7 gives page 1
            // with steps 5 to 9; this must be set before ShowRewards, which builds the page from
            // _page.
            _page = CurrentStepIndex(_featureManager.State) / StepsPerPage;
            ShowRewards();
            // Prices and the sale panel are filled only here and after a purchase, not on progress
            // updates.
            SetupOffers();
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // Both are awaited in turn, so reward collection starts only after the gold pass popup
            // call returns.
            await ShowUnlockGoldPassIfNeeded().ConfigureAwait(false);
            await CollectPendingRewards().ConfigureAwait(false);
        }

        public void CloseClicked()
        {
            // Keeps the Closed event and Complete from running twice, for example when EndFeature
            // fires after the player closed the popup.
            if (Operation.IsCompleted)
                return;

            _featureClientEvents.PopupEvent(RubyRushPopupName.RubyRush, RubyRushPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        private async Task InfoClicked()
        {
            await Operation.Context.StartChildOperation<RubyRushInfoPopupOperation>().ConfigureAwait(false);
        }

        private void ShowRewards()
        {
            // The button of the shown tab is disabled and the other one made clickable.
            View.Modes_rewards();
            View.rewardsBtn_dis();
            View.missionsBtn_up();
            // Refreshes the page, missions and timers, not just the rewards tab.
            UpdateView();
        }

        private void ShowMissions()
        {
            View.Modes_missions();
            View.missionsBtn_dis();
            View.rewardsBtn_up();
            // Only the missions are refreshed; the trail page is left as it was.
            SetupMissions();
        }

        private void ChangePage(int delta)
        {
            // With 12 steps there are 3 pages; from page 2 a step of +1 clamps back to 2, equals
            // _page and returns without a rebuild.
            var pages = PagesCount(_featureManager.State?.Steps?.Count ?? 0);
            // PagesCount is at least 1, so the upper bound is never below zero and the result
            // always lies in range.
            var page = Math.Max(0, Math.Min(pages - 1, _page + delta));
            if (page == _page)
                return;

            _page = page;
            BuildPage();
        }

        private void UpdateView()
        {
            var state = _featureManager.State;
            if (state == null)
                return;

            RubyRushViewHelper.SetupRubyProgress(state.Steps ?? new List<StepDTO>(), state.TrailProgress.GetValueOrDefault(),
                View.ValueProgress, View.RubyProgress, View.ValueLevel);

            // The buy pass button is hidden when the player already has the pass or no pass offer
            // exists.
            if (state.HasGoldenPass.GetValueOrDefault() || PassOffer == null)
                View.buyPassStates_btn_hide();
            else
                View.buyPassStates_btn_show();

            BuildPage();
            SetupMissions();
            UpdateTimers();
        }

        private void UpdateTimers()
        {
            if (_featureManager.State == null)
                return;

            // Both timers read the manager's remaining times, so they count down without any state
            // change.
            View.TimerStatestimerText.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
            View.RefreshingTimerStatestimerText.Text = RubyRushViewHelper.FormatMissionsTimer(_featureManager.TimeToMissionsReset);
        }

        #region Trail

        /// <summary>
        /// Index of the first step whose goal the trail has not reached yet; the last index when all
        /// are reached. For example goals 20, 40, 60 and progress 45 give 2.
        /// </summary>
        public static int CurrentStepIndex(RubyRushStateDTO state)
        {
            var steps = state?.Steps ?? new List<StepDTO>();
            // An empty or missing trail counts as being at step 0.
            if (steps.Count == 0)
                return 0;

            var progress = state.TrailProgress.GetValueOrDefault();
            var index = steps.FindIndex(p => p.Goal.GetValueOrDefault() > progress);
            // FindIndex returns -1 once every goal is reached, which maps to the last step: goals
            // 20, 40, 60 with progress 60 give 2.
            return index < 0 ? steps.Count - 1 : index;
        }

        public static int PagesCount(int stepsCount)
        {
            // Ceiling division with a floor of one page: 12 steps give (12 + 4) / 5 = 3, 10 give
            // 2, 0 give 1.
            return Math.Max(1, (stepsCount + StepsPerPage - 1) / StepsPerPage);
        }

        /// <summary>
        /// Share of a step's segment already covered, from 0 to 1: goals 20 and 40 with progress
        /// 30 give 0.5 for the second step.
        /// </summary>
        public static float StepShare(long previousGoal, long goal, long progress)
        {
            // A segment of zero or negative width would divide by zero, so it is simply full once
            // reached: goals 40 and 40 with progress 40 give 1.
            if (goal <= previousGoal)
                return progress >= goal ? 1f : 0f;

            // Clamped to the segment: goals 20 and 40 with progress 10 give -0.5, shown as 0, and
            // with progress 50 give 1.5, shown as 1.
            return (float)Math.Max(0d, Math.Min(1d, (double)(progress - previousGoal) / (goal - previousGoal)));
        }

        private void BuildPage()
        {
            var state = _featureManager.State;
            var steps = state?.Steps ?? new List<StepDTO>();

            // Models go first and the old nodes are disposed on the game context, so each rebuild
            // starts from an empty content holder.
            _pageModels.Clear();
            var holder = View.ContentHolder;
            ContextMarshaller.Marshal(View.Game, () => holder.RemoveAllChildren(ComponentRemoveMode.Dispose));

            var pages = PagesCount(steps.Count);
            // Arrows are disabled at either end of the trail; with a single page both are
            // disabled.
            if (_page > 0) View.arrowLeft_up(); else View.arrowLeft_dis();
            if (_page < pages - 1) View.arrowRight_up(); else View.arrowRight_dis();

            // A missing state shows the trail at progress 0 with gold locked.
            var progress = state?.TrailProgress ?? 0;
            var hasPass = state?.HasGoldenPass ?? false;
            var x = 0f;
            // Covers one page of steps: with 12 steps page 1 gives indices 5 to 9 and page 2 gives
            // 10 and 11.
            for (var i = _page * StepsPerPage; i < Math.Min(steps.Count, (_page + 1) * StepsPerPage); i++)
            {
                var step = steps[i];
                // The first step's segment starts at 0.
                var previousGoal = i > 0 ? steps[i - 1].Goal.GetValueOrDefault() : 0;
                var model = new RubyRushRewardModel
                {
                    RewardNumber = i,
                    Step = step,
                    ProgressNode = CreateProgressNode(i, steps.Count),
                    FreeNode = CreateFreeNode(step),
                    GoldNode = CreateGoldNode(step)
                };

                // Same reached test as NextCollectableStep: a goal equal to the progress counts as
                // reached.
                var reached = step.Goal.GetValueOrDefault() <= progress;

                model.ProgressNode.Progress.Numeric.Value = StepShare(previousGoal, step.Goal.GetValueOrDefault(), progress);
                model.ProgressNode.StationText.Text = (i + 1).ToString();
                // Reached stations show done, the current step shows the indicator, later ones
                // hide it.
                if (reached)
                    model.ProgressNode.DoneIndicatorAnimation();
                else if (i == CurrentStepIndex(state))
                    model.ProgressNode.ShowIndicatorAnimation();
                else
                    model.ProgressNode.HideIndicatorAnimation();
                model.ProgressNode.ShowAnimation();

                // A free reward already taken shows as won without playing the win animation.
                if (step.FreeRewarded.GetValueOrDefault())
                    model.FreeNode.StaticWinAnimation();
                else
                    model.FreeNode.ShowAnimation();

                // Without the pass every gold reward shows locked, taken or not.
                if (!hasPass)
                {
                    model.GoldNode.ShowAnimation();
                    model.GoldNode.LockIdleAnimation();
                }
                else
                {
                    model.GoldNode.LockHideAnimation();
                    if (step.GoldenRewarded.GetValueOrDefault())
                        model.GoldNode.StaticWinAnimation();
                    else
                        model.GoldNode.ShowAnimation();
                }

                // Each step is one column: station, free and gold reward side by side with the
                // previous steps.
                model.ProgressNode.Position = new Vector2D(x, model.ProgressNode.Position.Y);
                model.FreeNode.Position = new Vector2D(x, model.FreeNode.Position.Y);
                model.GoldNode.Position = new Vector2D(x, model.GoldNode.Position.Y);
                // The next column starts after the widest of the three nodes: widths 100, 120 and
                // 110 move x by 120.
                x += Math.Max(model.ProgressNode.Size.Width, Math.Max(model.FreeNode.Size.Width, model.GoldNode.Size.Width));

                _pageModels.Add(model);
            }
        }

        private IRubyRushProgressReward CreateProgressNode(int index, int stepsCount)
        {
            Node view;
            // The first step gets the start view and the last the big view; a trail of one step
            // gets the start view, as index 0 is tested first.
            if (index == 0)
                view = _viewFactory.CreateView<RubyRushProgressStartRewardView>();
            else if (index == stepsCount - 1)
                view = _viewFactory.CreateView<RubyRushProgressBigRewardView>();
            else
                view = _viewFactory.CreateView<RubyRushProgressRewardView>();

            AddToContent(view);
            // Each of the three view types is cast to the progress interface the page model needs.
            return (IRubyRushProgressReward)view;
        }

        /// <summary>
        /// A step with two rewards in a line gets the big tile with two holders.
        /// </summary>
        private IRubyRushRewardItem CreateFreeNode(StepDTO step)
        {
            var rewards = step.FreeRewards ?? new List<ChallengeRubyRushRewardDTO>();
            // Two or more rewards in the line pick the big tile.
            var big = rewards.Count > 1;
            Node view = big
                ? _viewFactory.CreateView<RubyRushFreeBigRewardItemView>()
                : _viewFactory.CreateView<RubyRushFreeRewardItemView>();

            var item = (IRubyRushRewardItem)view;
            item.IsBigItem = big;
            FillHolders(item, rewards);
            AddToContent(view);
            return item;
        }

        private IRubyRushGoldRewardItem CreateGoldNode(StepDTO step)
        {
            var rewards = step.GoldenRewards ?? new List<ChallengeRubyRushRewardDTO>();
            var big = rewards.Count > 1;
            Node view = big
                ? _viewFactory.CreateView<RubyRushGoldBigRewardItemView>()
                : _viewFactory.CreateView<RubyRushGoldRewardItemView>();

            var item = (IRubyRushGoldRewardItem)view;
            item.IsBigItem = big;
            FillHolders(item, rewards);
            AddToContent(view);
            return item;
        }

        /// <summary>
        /// One reward scene per holder, loaded by the reward's currency from the battle pass items.
        /// </summary>
        private void FillHolders(IRubyRushRewardItem item, List<ChallengeRubyRushRewardDTO> rewards)
        {
            // Pairs rewards with holders by position; surplus rewards are not shown and surplus
            // holders stay empty.
            for (var i = 0; i < Math.Min(rewards.Count, item.ItemHolders.Count); i++)
            {
                var reward = rewards[i];
                var rewardView = _defaultSceneLoader.LoadDefaultScene("battle_pass", reward.Currency);
                // A currency with no scene leaves its holder empty.
                if (rewardView == null)
                    continue;

                rewardView.Initialize();
                // Parsed parameters or an empty list, with the amount added so the scene can show
                // the quantity.
                var parameters = _parameterHelper.TryExtractParamsFromJson(reward.Params, false) ?? new List<MapEntryStringValueDTO>();
                parameters.Add(new MapEntryStringValueDTO { Key = "amount", Value = reward.Amount.GetValueOrDefault().ToString() });
                _parameterHelper.SetupParameters(reward.Currency, rewardView, parameters);

                var holder = item.ItemHolders[i];
                // Adding to the holder is marshalled onto the game context, like every other node
                // change here.
                ContextMarshaller.Marshal(View.Game, () => holder.AddChild(rewardView));
            }
        }

        private void AddToContent(Node view)
        {
            ContextMarshaller.Marshal(View.Game, () => View.ContentHolder.AddChild(view));
        }

        /// <summary>
        /// Collects, one step at a time, every reached step that still holds a reward the player
        /// may take (the gold line only with the pass).
        /// </summary>
        private async Task CollectPendingRewards()
        {
            // BuyClicked also calls this, so a purchase made during collection cannot start a
            // second loop.
            if (_busy)
                return;

            _busy = true;
            try
            {
                // Stops as soon as the popup completes, even with rewards left.
                while (!Operation.IsCompleted)
                {
                    var state = _featureManager.State;
                    // State is read again on each pass, so the next step is picked from what the
                    // manager holds after the previous collection.
                    var index = NextCollectableStep(state);
                    if (index < 0)
                        break;

                    var step = state.Steps[index];
                    // Both flags are taken from the step before collecting, to know which lines
                    // this collection covers: gold only with the pass and not yet taken, free when
                    // not yet taken.
                    var goldCollected = state.HasGoldenPass.GetValueOrDefault() && !step.GoldenRewarded.GetValueOrDefault();
                    var freeCollected = !step.FreeRewarded.GetValueOrDefault();

                    // The step's own Idx is sent when present, otherwise its list index.
                    var reward = await _featureManager.CollectReward(step.Idx ?? index).ConfigureAwait(false);
                    // A null result ends the loop without further attempts.
                    if (reward == null)
                        break;

                    // Null when the step is on another page; the null-conditional calls then skip
                    // the animation.
                    var model = _pageModels.FirstOrDefault(m => m.RewardNumber == index);
                    if (freeCollected) model?.FreeNode.WinAnimation();
                    if (goldCollected) model?.GoldNode.WinAnimation();

                    // The last step opens its own popup listing the gold rewards when gold was
                    // collected, otherwise the free ones; when both lines were collected only the
                    // gold list is passed.
                    if (index == state.Steps.Count - 1)
                    {
                        var rewards = goldCollected ? step.GoldenRewards : step.FreeRewards;
                        await Operation.Context.StartChildOperation<RubyRushLastRewardPopupOperation>(reward, rewards, goldCollected).ConfigureAwait(false);
                    }
                    else
                    {
                        // Other steps are paid out here and the loop moves on.
                        await PayOut(reward).ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                // Cleared even when a call throws, so later collections and purchases are not
                // blocked.
                _busy = false;
            }
        }

        /// <summary>
        /// First reached step with a free reward not taken, or a gold reward not taken while the
        /// player has the pass; -1 when there is none.
        /// </summary>
        public static int NextCollectableStep(RubyRushStateDTO state)
        {
            var steps = state?.Steps ?? new List<StepDTO>();
            var progress = state?.TrailProgress ?? 0;
            var hasPass = state?.HasGoldenPass ?? false;

            // -1 when no step qualifies: goals 20, 40, 60, progress 45, both reached steps' free
            // rewards taken and no pass gives -1; with the pass and step 1's gold not taken it
            // gives 1.
            return steps.FindIndex(s => s.Goal.GetValueOrDefault() <= progress
                                        && (!s.FreeRewarded.GetValueOrDefault() || (hasPass && !s.GoldenRewarded.GetValueOrDefault())));
        }

        private async Task PayOut(RubyRushRewardDTO reward)
        {
            var updatedUser = reward.UpdatedUser;
            // User info is updated before the balance animation is shown.
            if (updatedUser?.User != null)
                await _userInfoHolder.UpdateUserInfoSafe(updatedUser.User).ConfigureAwait(false);
            // BalanceDelta is nullable; a null delta compares as false and shows nothing.
            if (updatedUser?.BalanceDelta > 0)
                await _balancePanelHelper.Show(View.Parent, View.RubyProgress.GetNodeCenter(), updatedUser.BalanceDelta.GetValueOrDefault()).ConfigureAwait(false);
        }

        #endregion

        #region Missions

        private void SetupMissions()
        {
            var missions = _featureManager.State?.Missions ?? new List<MissionDTO>();
            // Parallel arrays indexed by slot, so slot i uses the same position in each.
            var items = new[] { View.Item_0, View.Item_1, View.Item_2 };
            var texts = new[] { View.Item_0missionText, View.Item_1missionText, View.Item_2missionText };
            var bars = new[] { View.Item_0taskProgress, View.Item_1taskProgress, View.Item_2taskProgress };
            var barTexts = new[] { View.Item_0taskProgresstaskProgressText, View.Item_1taskProgresstaskProgressText, View.Item_2taskProgresstaskProgressText };
            var rubies = new[] { View.Item_0diamondText, View.Item_1diamondText, View.Item_2diamondText };

            for (var i = 0; i < MissionSlots; i++)
            {
                // Missions past the third are not shown and empty slots get a null mission.
                var mission = i < missions.Count ? missions[i] : null;
                var item = items[i];
                // A slot without a mission is both hidden and deactivated; with a mission it is
                // shown and activated.
                ContextMarshaller.Marshal(View.Game, () => item.Visible = item.Active = mission != null);
                if (mission == null)
                    continue;

                var goal = (float)mission.GoalDouble.GetValueOrDefault();
                // Progress is capped at the goal, so 12 of 10 shows a full bar reading 10 of 10.
                var progress = (float)Math.Min(mission.ProgressDouble.GetValueOrDefault(), goal);
                texts[i].Text = _missionConverter.GetMissionDescription(mission);
                bars[i].Numeric.SetValues(0, progress, goal);
                barTexts[i].Text = RubyRushViewHelper.FormatProgressText(progress, 0, goal);
                rubies[i].Text = NumberFormatter.Format(mission.RewardDouble.GetValueOrDefault());
            }
        }

        #endregion

        #region Offers

        /// <summary>
        /// Looked up again on each access, so it follows the latest State.
        /// </summary>
        private SourceAwarePaymentOptionWrapperDTO PassOffer => Offer(RubyRushConstants.PaymentOptionSourcePass);

        private SourceAwarePaymentOptionWrapperDTO Offer(string source)
        {
            // First wrapper for the source that carries a payment option; null when there is none
            // or the state is missing.
            return _featureManager.State?.PaymentOptionWrapper?.FirstOrDefault(w => w.Source == source && w.PaymentOption != null);
        }

        private void SetupOffers()
        {
            // The pass price is set only when a pass offer exists; the button itself is shown or
            // hidden in UpdateView.
            var pass = PassOffer;
            if (pass != null)
                View.PricePassText.SetupLocalPriceSafe(_priceFormatter, pass.PaymentOption);

            var rubies = Offer(RubyRushConstants.PaymentOptionSourceRuby);
            // Without a rubies offer the sale panel is hidden and its texts are left unset.
            if (rubies == null)
            {
                View.salePanel_hotDealController_hide();
                return;
            }

            View.Amount.Text = NumberFormatter.Format(rubies.PaymentOption.EndValue);
            View.LoyaltyTxt.Text = NumberFormatter.Format(rubies.PaymentOption.ContributionPoints.GetValueOrDefault());
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, rubies.PaymentOption);
            View.salePanel_hotDealController_booster_0();
        }

        private async Task BuyClicked(string source)
        {
            var offer = Offer(source);
            // A missing offer or a running collection makes the click do nothing.
            if (offer == null || _busy)
                return;

            _featureClientEvents.PopupEvent(RubyRushPopupName.RubyRush, RubyRushPopupEventValue.Buy);

            // The success handler refreshes the state; a bought pass opens the gold line, whose
            // reached rewards are then collected.
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(RubyRushSuccessHandler)))
            {
                await _paymentService.Purchase(offer.PaymentOption, offer.Source, offer.PaymentOption.Id).ConfigureAwait(false);
            }

            // The purchase result is not checked, so the view and offers are refreshed after every
            // purchase call, whatever its outcome.
            UpdateView();
            SetupOffers();
            // Runs the collection loop again with the refreshed state.
            await CollectPendingRewards().ConfigureAwait(false);
        }

        /// <summary>
        /// Once per cycle, a player without the gold pass is shown what it unlocks.
        /// </summary>
        private async Task ShowUnlockGoldPassIfNeeded()
        {
            var state = _featureManager.State;
            // Only for a player without the pass, and only while a pass offer exists.
            if (state == null || state.HasGoldenPass.GetValueOrDefault() || PassOffer == null)
                return;

            // The cycle is stored as text; a missing cycle becomes "0".
            var cycle = state.Cycle.GetValueOrDefault().ToString();
            var key = RubyRushConstants.StoredProperties.UnlockGoldPassPopupShownInCycle;
            // The stored cycle matching the current one means the popup was already shown this
            // cycle.
            if (_storedProperties.GetClientProperty<string>(key) == cycle)
                return;

            // Saved before the popup opens, so it counts as shown even if the popup is closed at
            // once.
            await _storedProperties.SavePropertySafe(key, cycle).ConfigureAwait(false);
            await Operation.Context.StartChildOperation<RubyRushUnlockGoldPassPopupOperation>(state).ConfigureAwait(false);
        }

        #endregion
    }
}
