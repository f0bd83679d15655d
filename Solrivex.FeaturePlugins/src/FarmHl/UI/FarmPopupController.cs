/*
 * Drives the farm popup from the farm service's state. OnInitialize wires the buttons, each
 * field's tool controls and the service's InfoUpdated event, then draws the state and the offer.
 * OnStartAsync then shows the full cash and, in turn, the tutorial, the cycle-start tooltip and
 * the cycle-end notice. Using a tool passes a stage on the server; when that grows the crop,
 * RewardCrop collects it, and once every crop is collected it also collects the grand prize. The
 * _busy flag spans each tool use, and _rewarded decides on close whether friends are told.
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
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Network.Api.Farm.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    /// <summary>
    /// Runs the farm: four crop fields, each grown stage by stage with the tool its stage asks for
    /// and paid in farm cash. A grown crop gives its reward, and the four crops together the grand
    /// prize. It also shows the farm cash, the grand prize, the week timer and the farm cash offer,
    /// and on opening the tutorial and the cycle-end notice when they are due.
    /// </summary>
    public class FarmPopupController : OperationControllerBase<FarmPopupOperation, FarmPopupView>
    {
        /// <summary>
        /// The holder and action arrays in ShowState have exactly four entries indexed by field, so
        /// they must match this count.
        /// </summary>
        private const int FieldsCount = 4;
        /// <summary>
        /// Size of the tool ring; ChangeTool wraps the selected tool index modulo this value.
        /// </summary>
        private const int ToolsCount = 5;

        private readonly IFarmHlService _farmHlService;
        private readonly IFarmClientEvents _farmClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IStoredProperties _storedProperties;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        /// <summary>
        /// Crop name last drawn in each field. ShowState recreates a field's scenes only when the
        /// name differs, so the initial nulls make the first draw place them all.
        /// </summary>
        private readonly string[] _shownCrops = new string[FieldsCount];
        /// <summary>
        /// Maps each holder node to the node last placed in it. Place uses it to dispose the
        /// previous node, and ShowState uses it to send stage events to the current crop scene.
        /// </summary>
        private readonly Dictionary<Node, Node> _placed = new Dictionary<Node, Node>();
        /// <summary>
        /// Set by SetupCollectedFarmCash before initialization. When positive, OnInitialize shows
        /// the cash reduced by this amount, and OnStartAsync then shows the full figure.
        /// </summary>
        private double _collectedFarmCash;
        /// <summary>
        /// True while a tool use and its reward chain run. Close, BuyClicked and UseTool return
        /// early while it is set.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// Set once a crop reward call returns; read by CelebrateWithFriendsIfNeeded after the
        /// popup closes.
        /// </summary>
        private bool _rewarded;

        public FarmPopupController(FarmPopupView view, FarmPopupOperation operation,
            IFarmHlService farmHlService, IFarmClientEvents farmClientEvents,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IPaymentService paymentService, IPriceFormatter priceFormatter,
            IStoredProperties storedProperties, ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _farmHlService = farmHlService;
            _farmClientEvents = farmClientEvents;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
            _storedProperties = storedProperties;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        /// <summary>
        /// The farm cash just collected from the inbox or a gift; it is added to the shown cash once
        /// the popup is up. Called before OnInitialize.
        /// </summary>
        public void SetupCollectedFarmCash(double collectedFarmCash)
        {
            _collectedFarmCash = collectedFarmCash;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _farmClientEvents.Popup(FarmPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupActionEventHandler(act => View.timer_tooltip_btnClicked += act, act => View.timer_tooltip_btnClicked -= act, () => ShowTooltip(InfoTooltipValue.Timer));
            SetupActionEventHandler(act => View.farmCash_tooltip_btnClicked += act, act => View.farmCash_tooltip_btnClicked -= act, () => ShowTooltip(InfoTooltipValue.Cash));
            SetupActionEventHandler(act => View.grandPrize_tooltip_btnClicked += act, act => View.grandPrize_tooltip_btnClicked -= act, () => ShowTooltip(InfoTooltipValue.GrandPrize));
            // Copying i into index gives each lambda its own field number. Capturing i itself
            // would leave every handler seeing the final value 4, after the loop ends.
            for (int i = 0; i < FieldsCount; i++)
            {
                var index = i;
                var field = View.GetField(index);
                SetupEventHandler(act => field.useToolBtnClicked += act, act => field.useToolBtnClicked -= act, () => UseTool(index));
                SetupActionEventHandler(act => field.backClicked += act, act => field.backClicked -= act, () => ChangeTool(index, -1, FarmPopupEventValue.PrevToolClicked));
                SetupActionEventHandler(act => field.nextClicked += act, act => field.nextClicked -= act, () => ChangeTool(index, 1, FarmPopupEventValue.NextToolClicked));
                SetupActionEventHandler(act => field.cropSign_tooltip_btnClicked += act, act => field.cropSign_tooltip_btnClicked -= act, () => ShowCropSignTooltip(index));
            }
            // Every InfoUpdated from the service redraws the cash, the grand prize and all fields.
            SetupActionEventHandler(act => _farmHlService.InfoUpdated += act, act => _farmHlService.InfoUpdated -= act, ShowState);
            SetupEventHandler(act => View.WeekEnded += act, act => View.WeekEnded -= act, WeekEnded);

            var state = _farmHlService.State;
            // With no state, null background and fence types are passed to the view.
            View.SetupFields(state?.BackgroundType, state?.FenceType);
            ShowState();
            SetupOffer();
            // The cash collected on the way in is shown arriving once the popup is up.
            if (_collectedFarmCash > 0)
                View.CashTxt.Text = FarmViewExtensions.FormatCash(state?.CashValue.GetValueOrDefault() - _collectedFarmCash);
            View.soundBg_soundBg_play();
        }

        protected override async Task OnStartAsync()
        {
            // Replaces the reduced figure set in OnInitialize. For example, cash 500 with 120
            // collected shows 380 first and 500 once start runs.
            View.CashTxt.Text = FarmViewExtensions.FormatCash(_farmHlService.State?.CashValue);

            // The tutorial is marked shown before the info operation starts. The cycle notices
            // below wait until that awaited operation returns.
            if (_farmHlService.NeedShowTutorial)
            {
                _farmClientEvents.Popup(FarmPopupEventValue.Tutorial);
                await _farmHlService.SetTutorialShown().ConfigureAwait(false);
                await Operation.Context.StartChildOperation<FarmInfoOperation>().ConfigureAwait(false);
            }

            // The start tooltip is checked before the end notice. Both are checked on every
            // opening and show only when their stored marker differs from the current one.
            await ShowCycleStartIfNeeded().ConfigureAwait(false);
            await ShowCycleEndNotificationIfNeeded().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            View.soundBg_soundBg_stop();
            base.OnStop();
        }

        public void Close()
        {
            // Closing is refused while a tool use is running, and any close after completion does
            // nothing.
            if (_busy || Operation.IsCompleted)
                return;
            _farmClientEvents.Popup(FarmPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
            // Not awaited: the popup closes without waiting for the friends refresh.
            CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Friends hear of the farm only when a crop or the grand prize was won while it was open.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_rewarded && _celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        private Task InfoClicked()
        {
            _farmClientEvents.Popup(FarmPopupEventValue.Info);
            return Operation.Context.StartChildOperation<FarmInfoOperation>();
        }

        /// <summary>
        /// The bought cash arrives through the purchase handler, which refreshes the state and so
        /// raises InfoUpdated.
        /// </summary>
        private async Task BuyClicked()
        {
            // Nothing happens when the state holds no payment option or a tool use is running.
            var wrapper = _farmHlService.State?.PaymentOptionWrapper;
            if (wrapper?.PaymentOption == null || _busy)
                return;

            _farmClientEvents.Popup(FarmPopupEventValue.Buy);
            await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
            // The offer panel is redrawn from the service's current state, which hides the panel
            // if the offer is gone.
            SetupOffer();
        }

        private void SetupOffer()
        {
            // With no option the sale panel is hidden. Otherwise the panel shows the option's cash
            // amount, loyalty points and local price.
            var option = _farmHlService.State?.PaymentOptionWrapper?.PaymentOption;
            if (option == null)
            {
                View.salePanel_hotDealController_hide();
                return;
            }

            View.FarmCash.Text = FarmViewExtensions.FormatCash(option.EndValue);
            // Missing contribution points show as 0.
            View.MainLoyaltyPoints.Text = NumberFormatter.Format(option.ContributionPoints.GetValueOrDefault());
            View.MainPriceText.SetupLocalPriceSafe(_priceFormatter, option);
            View.salePanel_hotDealController_booster_0();
        }

        private void ShowTooltip(InfoTooltipValue tooltip)
        {
            _farmClientEvents.Popup(FarmPopupEventValue.InfoTooltip, tooltip.GetDescription());
            switch (tooltip)
            {
                case InfoTooltipValue.Timer:
                    // The timer text is computed when the tooltip opens, from the time left until
                    // the feature ends.
                    View.TooltopTimer.Text = TimeUtils.FormatFeatureTimer(_farmHlService.TimeToEnd);
                    View.tooltips_tooltips_monday_end_show();
                    break;
                case InfoTooltipValue.Cash:
                    View.tooltips_tooltips_cash_show();
                    break;
                case InfoTooltipValue.GrandPrize:
                    View.tooltips_tooltips_grandPrize_show();
                    break;
            }
        }

        /// <summary>
        /// Fields 1 and 3 carry their sign on the right (see FarmPopupView.SetupFields).
        /// </summary>
        private void ShowCropSignTooltip(int index)
        {
            _farmClientEvents.Popup(FarmPopupEventValue.InfoTooltip, InfoTooltipValue.CropSign.GetDescription());
            var field = View.GetField(index);
            if (index % 2 == 1)
                field.cropSign_tooltips_cropSign_tooltips_show_win_right();
            else
                field.cropSign_tooltips_cropSign_tooltips_show_win_left();
        }

        private void ShowState()
        {
            var state = _farmHlService.State;
            // Without state nothing is redrawn, and the view keeps its last figures.
            if (state == null)
                return;

            View.CashTxt.Text = FarmViewExtensions.FormatCash(state.CashValue);
            View.GrandPrizeTxt.Text = NumberFormatter.Format(state.GrandPrize);

            // The per-field container actions and icon holders are listed by position, so entry i
            // belongs to field i.
            var complete = new Action[] { View.cropContainer_0_cropContainer_complete, View.cropContainer_1_cropContainer_complete, View.cropContainer_2_cropContainer_complete, View.cropContainer_3_cropContainer_complete };
            var uncomplete = new Action[] { View.cropContainer_0_cropContainer_uncomplete, View.cropContainer_1_cropContainer_uncomplete, View.cropContainer_2_cropContainer_uncomplete, View.cropContainer_3_cropContainer_uncomplete };
            var iconHolders = new[] { View.CropContainer_0cropIconHolder, View.CropContainer_1cropIconHolder, View.CropContainer_2cropIconHolder, View.CropContainer_3cropIconHolder };
            var disIconHolders = new[] { View.CropContainer_0cropIconDisHolder, View.CropContainer_1cropIconDisHolder, View.CropContainer_2cropIconDisHolder, View.CropContainer_3cropIconDisHolder };

            for (int i = 0; i < FieldsCount; i++)
            {
                // A missing crop leaves that field untouched, including its _shownCrops entry.
                var crop = state.Crops?.ElementAtOrDefault(i);
                if (crop == null)
                    continue;

                var field = View.GetField(i);
                // A new week brings new crops; their scenes replace the old ones.
                if (_shownCrops[i] != crop.CropName)
                {
                    _shownCrops[i] = crop.CropName;
                    // Each holder gets a freshly created scene, and Place disposes the one it
                    // replaces.
                    Place(field.CropIconHolder, _defaultSceneLoaderConfiguration.CreateCropIcon(crop, false));
                    Place(field.CropScenesHolder, _defaultSceneLoaderConfiguration.CreateCrop(crop));
                    Place(iconHolders[i], _defaultSceneLoaderConfiguration.CreateCropIcon(crop, false));
                    Place(disIconHolders[i], _defaultSceneLoaderConfiguration.CreateCropIcon(crop, true));
                }

                // Null stages count as zero stages, so such a crop is drawn as finished.
                var stages = crop.Stages ?? new List<FarmOfFunCropStageStateDTO>();
                var stage = crop.CurrentStage.GetValueOrDefault();
                field.CropPrizeTxt.Text = NumberFormatter.Format(crop.CropPrize);
                // The crop scene is told its stage by event name; for example, stage 2 sends
                // "stage_2".
                _placed[field.CropScenesHolder].MarshalEvent("stage_" + stage);

                // A collected crop, or a stage index at or past the stage count, shows the
                // finished tools with an empty price.
                if (crop.Collected == true || stage >= stages.Count)
                {
                    field.ToolsPriceTxt.Text = "";
                    field.toolsController_toolsController_complete_static();
                }
                else
                {
                    // The price is the current stage's goal. For example, cash 300 with goal 250
                    // shows the payable tools, while goal 350 shows them disabled.
                    var goal = stages[stage].CropStageGoal.GetValueOrDefault();
                    field.ToolsPriceTxt.Text = FarmViewExtensions.FormatCash(goal);
                    if (state.CashValue.GetValueOrDefault() >= goal)
                        field.toolsController_toolsController_cash();
                    else
                        field.toolsController_toolsController_dis();
                }

                // The container state follows only Collected, not the stage count.
                if (crop.Collected == true) complete[i](); else uncomplete[i]();
            }
        }

        /// <summary>
        /// Puts the node into the holder in place of the one put there before.
        /// </summary>
        private void Place(Node holder, Node node)
        {
            // The map is updated at once while the scene change is marshalled, so a later Place or
            // stage event already targets the new node.
            _placed.TryGetValue(holder, out var old);
            _placed[holder] = node;
            // Removal of the old node, which disposes it, and addition of the new one run together
            // in one marshalled action.
            View.Marshal(() =>
            {
                if (old != null)
                    holder.RemoveChild(old, ComponentRemoveMode.Dispose);
                holder.AddChild(node);
            });
        }

        /// <summary>
        /// The tools go round: after the last comes the first.
        /// </summary>
        private void ChangeTool(int index, int step, FarmPopupEventValue value)
        {
            _farmClientEvents.Popup(value);
            // Adding ToolsCount keeps the sum non-negative before the modulo. Tool 0 with step -1
            // gives (0 - 1 + 5) % 5 = 4, and tool 4 with step 1 gives 0.
            var tool = (View.GetSelectedTool(index) + step + ToolsCount) % ToolsCount;
            var field = View.GetField(index);
            // The selection is not stored here; UseTool and later ChangeTool calls ask the view
            // again through GetSelectedTool.
            field.ToolsPanelIcon.MarshalEvent("tool_" + tool + "_anim");
            field.changeToolParticles_changeToolParticles_show();
        }

        /// <summary>
        /// Works the crop's current stage with the selected tool: a stage's id names the tool it
        /// needs, and its goal the farm cash it costs. The last stage grows the crop, which is then
        /// rewarded.
        /// </summary>
        private async Task UseTool(int index)
        {
            var state = _farmHlService.State;
            var crop = state?.Crops?.ElementAtOrDefault(index);
            // The call is ignored while another tool use runs or when the field has no crop.
            if (_busy || crop == null)
                return;

            var stages = crop.Stages ?? new List<FarmOfFunCropStageStateDTO>();
            var stage = crop.CurrentStage.GetValueOrDefault();
            if (crop.Collected == true || stage >= stages.Count)
                return;

            var field = View.GetField(index);
            // A stage without an Id expects the tool whose number equals the stage index; for
            // example, stage 2 wants tool 2.
            if (View.GetSelectedTool(index) != (stages[stage].Id ?? stage))
            {
                _farmClientEvents.Popup(FarmPopupEventValue.WrongTool, crop.CropName);
                field.toolsController_toolsController_shake();
                return;
            }

            // The goal is checked against the locally held cash before any server call. A
            // shortfall shakes the tools and opens the cash tooltip.
            if (state.CashValue.GetValueOrDefault() < stages[stage].CropStageGoal.GetValueOrDefault())
            {
                _farmClientEvents.Popup(FarmPopupEventValue.NotEnoughCash, crop.CropName);
                field.toolsController_toolsController_shake();
                View.tooltips_tooltips_cash_show();
                return;
            }

            // The flag is set before the first await and cleared in finally, so an exception from
            // the server call still releases the popup.
            _busy = true;
            try
            {
                var newState = await _farmHlService.PassStage(crop.CropId.GetValueOrDefault()).ConfigureAwait(false);
                _farmClientEvents.Popup(FarmPopupEventValue.CropStageFinished, crop.CropName);
                // ShowState reads the service's state, not newState.
                ShowState();

                var grown = newState?.Crops?.ElementAtOrDefault(index);
                // The crop counts as grown when it is not yet collected and its stage index has
                // reached its stage count, e.g. stage 3 with 3 stages.
                if (grown != null && grown.Collected != true && grown.CurrentStage.GetValueOrDefault() >= (grown.Stages?.Count ?? 0))
                {
                    field.toolsController_toolsController_complete();
                    await RewardCrop(index, grown).ConfigureAwait(false);
                }
            }
            finally
            {
                _busy = false;
            }
        }

        /// <summary>
        /// Collects the grown crop and shows its reward; once all four crops are collected, the
        /// grand prize follows.
        /// </summary>
        private async Task RewardCrop(int index, FarmOfFunCropStateDTO crop)
        {
            // _rewarded is set only after this call returns; if the call throws, the flag stays as
            // it was.
            var reward = await _farmHlService.RewardCrop(crop.CropId.GetValueOrDefault()).ConfigureAwait(false);
            _rewarded = true;
            _farmClientEvents.Popup(FarmPopupEventValue.CropFinished, crop.CropName);
            ShowState();
            // Without crops in the returned state, neither the reward popup nor the grand prize
            // check runs.
            if (reward?.State?.Crops == null)
                return;

            await Operation.Context.StartChildOperation<CropRewardOperation>(index, reward).ConfigureAwait(false);

            // The grand prize is requested only after the crop reward operation returns, and only
            // when every crop in the returned state is collected.
            if (reward.State.Crops.All(c => c.Collected == true))
            {
                var grandPrize = await _farmHlService.RewardGrandPrize().ConfigureAwait(false);
                _farmClientEvents.Popup(FarmPopupEventValue.GrandPrizeReceived);
                ShowState();
                await Operation.Context.StartChildOperation<GrandPrizeOperation>(grandPrize).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The farm shows the new crops of a week that ended while it was open.
        /// </summary>
        private async Task WeekEnded()
        {
            // The refresh is awaited before the event is logged and the new-crops tooltip shows.
            await _farmHlService.Refresh().ConfigureAwait(false);
            _farmClientEvents.Popup(FarmPopupEventValue.WeekUpdated);
            View.tooltips_tooltips_new_crops_show();
        }

        /// <summary>
        /// The first time the player opens the farm in a cycle, the start tooltip shows.
        /// </summary>
        private async Task ShowCycleStartIfNeeded()
        {
            // The marker is saved before the tooltip shows, so the start tooltip appears once per
            // cycle id. A null cycle id shows nothing.
            var cycleId = _farmHlService.State?.CycleId?.ToString();
            if (cycleId == null || _storedProperties.GetClientProperty(FarmHlConstants.StoredProperties.LastSeenCycleId, "") == cycleId)
                return;

            await _storedProperties.SaveProperty(FarmHlConstants.StoredProperties.LastSeenCycleId, cycleId).ConfigureAwait(false);
            View.tooltips_tooltips_start_show();
        }

        /// <summary>
        /// Each of the three end-of-cycle notices (last chance, last week, last day of the week)
        /// shows once a week of a cycle, under the same conditions by which the notice chooses
        /// its text.
        /// </summary>
        private async Task ShowCycleEndNotificationIfNeeded()
        {
            var state = _farmHlService.State;
            if (state == null)
                return;

            // isLastDay holds when the cycle ends less than a day after the week does; for
            // example, 9.5 days to the end and 9 to the week end gives 0.5. isLastWeek holds when
            // the week ends within a day.
            bool isLastDay = _farmHlService.TimeToEnd.TotalDays - _farmHlService.TimeToWeekEnd.TotalDays < 1;
            bool isLastWeek = _farmHlService.TimeToWeekEnd.TotalDays < 1;
            // If both hold, the LastDay key is used. With only isLastDay it is the LastWeek key,
            // and with only isLastWeek the LastDayOfWeek key. With neither, no notice shows.
            var key = isLastDay
                ? (isLastWeek ? FarmHlConstants.StoredProperties.LastDayNotificationCycleDate : FarmHlConstants.StoredProperties.LastWeekNotificationCycleDate)
                : (isLastWeek ? FarmHlConstants.StoredProperties.LastDayOfWeekNotificationCycleDate : null);
            // The marker joins the cycle id and TimeEst, so each key fires once per distinct pair.
            var cycleDate = $"{state.CycleId}.{state.TimeEst}";
            if (key == null || _storedProperties.GetClientProperty(key, "") == cycleDate)
                return;

            // The marker is saved before the popup opens, so closing the notice early does not
            // bring it back.
            await _storedProperties.SaveProperty(key, cycleDate).ConfigureAwait(false);
            await Operation.Context.StartChildOperation<FarmCycleEndNotificationPopupOperation>().ConfigureAwait(false);
        }
    }
}
