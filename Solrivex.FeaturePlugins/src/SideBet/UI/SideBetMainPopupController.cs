/*
 * Drives a popup where the player picks a side-bet challenge for the active machine: a bet level,
 * a task type and a risk rank, then buys it. If the service already reports a challenge for the
 * active machine, the popup only shows that challenge's progress. Otherwise it builds up to three
 * rank views and fills them from the operation's per-bet task lists. The arrow, switch, rank and
 * buy handlers all change the shared fields holding the current bet index, task group, task type
 * and rank, and then redraw through SetupBets, SetupTask and SetRiskLevel. Buying or closing
 * completes the operation, and each user action is reported as a popup client event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Features.Common;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    public class SideBetMainPopupController : OperationControllerBase<SideBetMainPopupOperation, SideBetMainPopupView>
    {
        private readonly ISideBetService _sideBetService;
        private readonly IViewFactory _viewFactory;
        private readonly ISideBetClientEvents _clientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly IAppState _appState;
        private readonly IStoredProperties _storedProperties;

        /// <summary>
        /// Shared suffix for client events, for example "machine_id:7; current_bet:100"; it is null
        /// when the operation has no state.
        /// </summary>
        private string CommonClientEventParams => Operation.State != null 
            ? $"machine_id:{Operation.State.MachineId}; current_bet:{Operation.State.CurrentBet}"
            : null;
        
        /// <summary>
        /// Describes the selected task group and rank for choose-task and buy events; absent group
        /// values are written as empty text.
        /// </summary>
        private string TaskClientEventParams => $"taskType:{_currentTaskGroup?.TaskType}; taskRank:{_currentRiskLevel}; taskBet: {_currentTaskGroup?.Amount}; price:{_currentTaskGroup?.Price}; {CommonClientEventParams}";

        /// <summary>
        /// Rank views keyed 0 (LOW), 1 (MED) and 2 (HIGH). Only holders found in the view get an
        /// entry, so every later lookup uses TryGetValue and skips the missing ones.
        /// </summary>
        private Dictionary<int, SideBetPopupstaskSceneViewBase> _taskViews = new Dictionary<int, SideBetPopupstaskSceneViewBase>();
        /// <summary>
        /// Bet entry whose tasks are on screen; SwitchTaskClicked picks its next task type from
        /// this entry.
        /// </summary>
        private Network.Api.SideBets.Dto.SideBetsBetMachineTaskDto _currentBetTasks;
        private Network.Api.SideBets.Dto.SideBetsMachineTasksDto _currentTaskGroup;
        /// <summary>
        /// Position of the shown bet in Operation.State.BetsMachineTasks; the arrow handlers keep
        /// it inside that list's bounds.
        /// </summary>
        private int _currentBetIndex;
        private string _currentTaskType;
        /// <summary>
        /// Starts as "MED" until SetRiskLevel runs, which may restore the rank the player last
        /// bought.
        /// </summary>
        private string _currentRiskLevel = "MED";
        /// <summary>
        /// Task types already shown through switching, so switching cycles through unseen types
        /// before repeating one.
        /// </summary>
        private List<string> _viewedTaskTypes = new List<string>();
        /// <summary>
        /// Maps a holder index to the rank string used for task data, events and the stored last
        /// rank.
        /// </summary>
        private Dictionary<int, string> _taskRiskLevelMap = new Dictionary<int, string>
        {
            {0, "LOW"},
            {1, "MED"},
            {2, "HIGH"}
        };
        /// <summary>
        /// Set on the first accepted close so that repeated close clicks during the hide animation
        /// do nothing.
        /// </summary>
        private bool _willBeCompleted;
        
        public SideBetMainPopupController(SideBetMainPopupView view, SideBetMainPopupOperation operation,
            ISideBetService sideBetService, IViewFactory viewFactory, ISideBetClientEvents clientEvents,
            IClientProperties clientProperties, IPriceFormatter priceFormatter, IPaymentService paymentService,
            IPaymentSituationsFacade paymentSituationsFacade, IAnalyticsService analyticsService, IFbLogger fbLogger,
            IAppState appState, IStoredProperties storedProperties) : base(view, operation)
        {
            _sideBetService = sideBetService;
            _viewFactory = viewFactory;
            _clientEvents = clientEvents;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _appState = appState;
            _storedProperties = storedProperties;
        }
        protected override void OnStart()
        {
            base.OnStart();
            _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Displayed, CommonClientEventParams);
        }
        
        protected override void OnStop()
        {
            base.OnStop();
            _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Closed, CommonClientEventParams);
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            
            // Each handler is given as an add action, a remove action and an async callback, all
            // bound to the view's button events.
            SetupEventHandler(act => View.arrowBtnLeftClicked += act, act => View.arrowBtnLeftClicked -= act, PreviousBetClicked);
            SetupEventHandler(act => View.arrowBtnRightClicked += act, act => View.arrowBtnRightClicked -= act, NextBetClicked);
            SetupEventHandler(act => View.switchTaskBtnClicked += act, act => View.switchTaskBtnClicked -= act, SwitchTaskClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            
            // The view is filled only after the handlers are attached.
            await SetupView().ConfigureAwait(false);
        }

        private async Task SetupView(bool activateChallenge = false)
        {
            // A challenge state for the active machine means a challenge is already running, so
            // the popup shows its progress and not the selection UI.
            var machineState = _sideBetService.State?.SideBetsChallengeStates?.States?.FirstOrDefault(s => s.MachineId == _appState.ActiveMachine.Id);
            
            if (machineState == null)
            {
                // The rank views must exist before SetupTask and SetRiskLevel can fill or
                // highlight them.
                InitTaskViews();    
                
                // Picks the bet equal to the default multiplier; the epsilon comparison only
                // accepts an exact match, such as default 2.0 with Bet 2.0. If nothing matches it
                // falls back to the first entry, and with an empty list the selection stays null
                // and the block below is skipped.
                _currentBetTasks = Operation.State.BetsMachineTasks.FirstOrDefault(t => Math.Abs(t.Bet.GetValueOrDefault() - Operation.State.DefaultBetMultiplier.GetValueOrDefault()) < double.Epsilon)
                                   ?? Operation.State.BetsMachineTasks.FirstOrDefault();
                _currentBetIndex = Operation.State.BetsMachineTasks.IndexOf(_currentBetTasks);
                // Prefers the service's default task type within that bet, else the bet's first
                // task.
                _currentTaskGroup = _currentBetTasks?.Tasks.FirstOrDefault(t => t.TaskType == _sideBetService.DefaultTaskType) 
                                    ?? _currentBetTasks?.Tasks.FirstOrDefault();
                if (_currentTaskGroup != null)
                {
                    _currentTaskType = _currentTaskGroup.TaskType;
                    SetupTask(_currentTaskGroup);
                    await SetupBets().ConfigureAwait(false);
                    // Brings back the rank saved by the last successful purchase, defaulting to
                    // "MED", so that rank is highlighted again.
                    var riskLevel = _storedProperties.GetClientProperty("sideBet.lastPurchasedTaskRank", "MED");
                    await SetRiskLevel(riskLevel).ConfigureAwait(false);
                }
                
                View.Modes_show_regular();
            }
            else
            {
                // Spins left is the maximum minus the current count, each defaulting to 0 when
                // missing; for example 50 and 12 give "38".
                View.SpinsLeftText.Text = (machineState.MaxCountSpins.GetValueOrDefault() - machineState.CurrentCountSpins.GetValueOrDefault()).ToString();
                View.TaskCount.Text = $"{machineState.CurrentTimes}/{machineState.GoalTimes}";
                View.TaskName.Text = _clientProperties.Get<string>($"sideBet.panelTaskTextByType.{machineState.TaskType}", "");
                View.BetAmount.Text = machineState.Amount.Format(2);
                View.WinCoinsText.Text = machineState.TotalAmount.Format(2);
                
                // The difficulty state is picked only for the three known ranks; any other rank
                // string leaves it unchanged.
                if (machineState.Rank == "LOW")
                {
                    View.difficultyLevelStates_level_0();
                }

                if (machineState.Rank == "MED")
                {
                    View.difficultyLevelStates_level_1();
                }
                
                if (machineState.Rank == "HIGH")
                {
                    View.difficultyLevelStates_level_2();
                }

                // The two mode calls choose between switching from regular mode into the
                // active-challenge mode and showing the active-challenge mode directly.
                if (activateChallenge)
                {                
                    View.Modes_regular_challengeActive();    
                }
                else
                {                
                    View.Modes_show_challengeActive();
                }
            }
        }

        private async Task PreviousBetClicked()
        {
            // At index 0 the index stays put, but SetupBets still runs and redraws the same bet.
            if (_currentBetIndex > 0)
            {
                _currentBetIndex--;
                _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Click, $"button:previousBetLevel; {CommonClientEventParams}");
            }
            await SetupBets().ConfigureAwait(false);
        }
            
        private async Task NextBetClicked()
        {
            // At the last bet the index stays put; SetupBets still redraws it.
            if (_currentBetIndex < Operation.State.BetsMachineTasks.Count - 1)
            {
                _currentBetIndex++;
                _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Click, $"button:previousBetLevel; {CommonClientEventParams}");
            }
            await SetupBets().ConfigureAwait(false);
        }

        private async Task SetupBets()
        {
            // The bet at the current index; SetupBets tries to keep the current task type when
            // that bet offers it.
            var tasks = Operation.State.BetsMachineTasks[_currentBetIndex];

            // Falls back to the bet's first task when the current type is missing. In that case
            // _currentTaskType is updated below, so later bets prefer the new type.
            _currentTaskGroup = tasks?.Tasks.FirstOrDefault(t => t.TaskType == _currentTaskType) 
                                ?? tasks?.Tasks.FirstOrDefault();
            
            // With no task group the previous selection and display stay as they were, and only
            // the arrow buttons are refreshed.
            if (_currentTaskGroup != null)
            {
                _currentBetTasks = tasks;
                SetupBet(_currentTaskGroup);
                // The price is awaited before the task type is recorded and the rank views are
                // refilled.
                await SetupPrice(_currentTaskGroup).ConfigureAwait(false);
                _currentTaskType = _currentTaskGroup.TaskType;
                
                SetupTask(_currentTaskGroup);
                
                TrackChooseTaskEvent();
            }

            UpdateChangeBetButtons();
        }

        private void TrackChooseTaskEvent()
        {
            _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.ChooseTask, $"{TaskClientEventParams}");
        }
        
        private void UpdateChangeBetButtons()
        {
            // For example, with three bets and index 2 the left arrow is touchable with "up" and
            // the right arrow is disabled with "dis".
            var previousEnabled = _currentBetIndex > 0;
            View.ArrowBtnLeft.IsTouchable = previousEnabled;
            View.ArrowBtnLeft.SendEventIfNeeded(previousEnabled ? "up" : "dis");
            
            var nextEnabled = _currentBetIndex < Operation.State.BetsMachineTasks.Count - 1;
            View.ArrowBtnRight.IsTouchable = nextEnabled;
            View.ArrowBtnRight.SendEventIfNeeded(nextEnabled ? "up" : "dis");
        }

        private async Task SwitchTaskClicked()
        {
            // Switching only makes sense when the current bet offers at least two tasks.
            if (_currentBetTasks?.Tasks == null || _currentBetTasks.Tasks.Count <= 1)
            {
                return;
            }

            _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Click, $"button:switchTask; {CommonClientEventParams}");
            
            Network.Api.SideBets.Dto.SideBetsMachineTasksDto nextTask = null;
            while (nextTask == null)
            {
                // Candidates are the types other than the current one that have not been viewed
                // yet. A single candidate is taken as is, several are chosen at random, and none
                // clears the viewed list so the next pass considers every other type again.
                var possibleNextTasks = _currentBetTasks.Tasks.Where(t => t.TaskType != _currentTaskType && !_viewedTaskTypes.Contains(t.TaskType)).ToList();
                if (possibleNextTasks.Count == 1)
                {
                    nextTask = possibleNextTasks.First();
                }
                else if (possibleNextTasks.Any())
                {
                    var random = new Random();
                    nextTask = possibleNextTasks[random.Next(possibleNextTasks.Count)];
                }
                else
                {
                    _viewedTaskTypes.Clear();
                }
            }
            
            // The type being left is marked as viewed before the new group takes its place.
            _viewedTaskTypes.Add(_currentTaskGroup.TaskType);
            _currentTaskGroup = nextTask;
            _currentTaskType = _currentTaskGroup.TaskType;
            
            // Waits for the start-switch animation so the content changes while it is hidden, then
            // ends the switch after SetupBets refreshes price and bet.
            await View.TasksStates.SendEventAndWait("tasks_startSwitch", true).ConfigureAwait(false);
            SetupTask(_currentTaskGroup);
            await SetupBets().ConfigureAwait(false);

            View.tasksStates_tasks_endSwitch();
        }

        private async Task BuyClicked()
        {
            // The buy event is sent before the purchase, so it is reported even when the payment
            // fails.
            _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Buy, $"{TaskClientEventParams}");
            // The spinning section wraps both creating the payment option and the purchase; a null
            // option ends the attempt quietly.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                var paymentOption = await _sideBetService.CreatePaymentOption(_currentTaskGroup, _currentRiskLevel).ConfigureAwait(false);
                if (paymentOption != null)
                {
                    var status = await PurchaseGame(paymentOption).ConfigureAwait(false);
                    // Probably-completed payments count as success. The operation completes, the
                    // challenge-activated trigger fires, and the rank is stored for SetupView to
                    // restore next time.
                    if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
                    {
                        Operation.Complete(VoidType.Value);
                        _sideBetService.TriggerChallengeActivated();
                        await _storedProperties.SaveProperty("sideBet.lastPurchasedTaskRank", _currentRiskLevel, BelongsTo.User).ConfigureAwait(false);
                    }
                }
            }
        }

        private async Task<PaymentStatus> PurchaseGame(Network.Api.Common.Dto.PaymentOptionDTO paymentOption)
        {
            // The success handler and the analytics helper live only for this purchase and are
            // disposed when Purchase returns or throws.
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(SideBetPurchaseSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics("side_bet", "side_bet_purchase", "SIDE_BET_", paymentOption, _paymentService, _analyticsService, _fbLogger))
                return await _paymentService.Purchase(paymentOption, "side_bets_currency", paymentOption.Id).ConfigureAwait(false);
        }
        
        public async Task CloseClicked()
        {
            // Ignores the close when the operation is already completed, for example after a
            // purchase, or when a close is already in progress.
            if (!Operation.IsCompleted && !_willBeCompleted)
            {
                _willBeCompleted = true;
                // The hide animation has to match the mode SetupView showed, so the same challenge
                // lookup decides which one plays.
                var machineState = _sideBetService.State?.SideBetsChallengeStates?.States?.FirstOrDefault(s => s.MachineId == _appState.ActiveMachine.Id);
                
                if (machineState != null)
                {
                    View.Modes_hide_challengeActive();
                }
                else
                {
                    View.Modes_hide_regular();
                }
                
                // Waits 500 ms so the hide animation can play before the operation completes.
                await GameTimer.Wait(500, CancellationToken.None).ConfigureAwait(false);
                Operation.Complete(VoidType.Value);
                _sideBetService.TriggerChallengeActivated();
            }
        }

        private void InitTaskViews()
        {
            // Tries holders taskHolder_0 to taskHolder_2, one per rank.
            for (int i = 0; i < 3; i++)
            {
                // Copying the loop variable gives each click closure its own index; the for
                // variable itself is shared across iterations.
                var index = i;
                var holder = View.FindById($"taskHolder_{index}");
                if (holder != null)
                {
                    var taskView = _viewFactory.CreateView<SideBetPopupstaskSceneViewBase>();
                    taskView.Initialize();
                    SetupEventHandler(act => taskView.ModesClicked += act, act => taskView.ModesClicked -= act, () =>
                    {
                        View.soundStates_btn_sound_stop();
                        View.soundStates_btn_sound_play();
                        // A rank click plays the button sound, sends a rank click event and a
                        // choose-task event, then highlights that rank.
                        _clientEvents.PopupEvent(SideBetPopupName.MainPopup, SideBetPopupEventValue.Click, $"button:taskRank; rank: {_taskRiskLevelMap[index]}; {CommonClientEventParams}");
                        
                        TrackChooseTaskEvent();
                        return SetRiskLevel(_taskRiskLevelMap[index]);
                    });
                    holder.AddChild(taskView);
                    _taskViews[index] = taskView;
                }
            }
        }
 
        private void SetupTask(Network.Api.SideBets.Dto.SideBetsMachineTasksDto tasks)
        {
            // The task description comes from client properties keyed by task type, with empty
            // text when none is configured; all three ranks share it.
            var taskText = _clientProperties.Get<string>($"sideBet.popupTaskTextByType.{tasks.TaskType}", "");
            
            // Each rank view is filled only when the group has a task of that rank and the
            // matching view exists; otherwise it keeps its previous content.
            var easyTask = tasks.RankedTasks.FirstOrDefault(t => t.Rank == "LOW");
            if (easyTask != null && _taskViews.TryGetValue(0, out var easyTaskView))
            {
                easyTaskView.difficultyLevelStates_level_0();
                // Multipliers use the invariant culture so the decimal separator does not depend
                // on the device locale.
                easyTaskView.Multiplier_0.Text = easyTask.Task.RewardMultiplier.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
                easyTaskView.TaskText.Text = taskText;
                 
                SetupTaskTextParams(easyTaskView, easyTask.Task);
            }
            
            var mediumTask = tasks.RankedTasks.FirstOrDefault(t => t.Rank == "MED");
            if (mediumTask != null && _taskViews.TryGetValue(1, out var mediumTaskView))
            {
                mediumTaskView.difficultyLevelStates_level_1();
                mediumTaskView.Multiplier_1.Text = mediumTask.Task.RewardMultiplier.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
                mediumTaskView.TaskText.Text = taskText;
                
                SetupTaskTextParams(mediumTaskView, mediumTask.Task);
            }
            
            var hardTask = tasks.RankedTasks.FirstOrDefault(t => t.Rank == "HIGH");
            if (hardTask != null && _taskViews.TryGetValue(2, out var hardTaskView))
            {
                hardTaskView.difficultyLevelStates_level_2();
                hardTaskView.Multiplier_2.Text = hardTask.Task.RewardMultiplier.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
                hardTaskView.TaskText.Text = taskText;
                
                SetupTaskTextParams(hardTaskView, hardTask.Task);
            }
        }

        private void SetupTaskTextParams(SideBetPopupstaskSceneViewBase taskView, Network.Api.SideBets.Dto.SideBetsMachineTaskDto task)
        {
            // Spins and hit counts are widened to nullable double so that a missing value reaches
            // Format as null and not as 0.
            taskView.SpinsText.Text = (task.Spins.HasValue ? (double?)task.Spins : null).Format(2);
            taskView.HitText.Text = (task.Times.HasValue ? (double?)task.Times : null).Format(2);
            
            // Win coins come from the task's "totalAmount" custom parameter. If that is missing or
            // cannot be converted to a double, WinText keeps whatever text it had.
            var winCoin = task.CustomParams?.FirstOrDefault(p => p.Key == "totalAmount");
            if (winCoin != null && DoubleConverter.TryConvert(winCoin.Value, out double winCoinVal))
            {
                taskView.WinText.Text = new double?(winCoinVal).Format(2);
            }
        }

        private void SetupBet(Network.Api.SideBets.Dto.SideBetsMachineTasksDto taskGroup)
        {
            // Shows the amount of the selected task group, formatted with 2 as Format's argument.
            View.BetAmount.Text = taskGroup.Amount.Format(2);
        }

        private async Task SetRiskLevel(string level)
        {
            // Exactly the view whose rank equals level is set active and the others regular; an
            // unknown level leaves all of them regular but is still stored.
            if (_taskViews.TryGetValue(0, out var easyTaskView))
            {
                if (level == "LOW")
                {
                    easyTaskView.Modes_task_active();
                }
                else
                {
                    easyTaskView.Modes_task_regular();
                }
            }
            if (_taskViews.TryGetValue(1, out var mediumTaskView))
            {
                if (level == "MED")
                {
                    mediumTaskView.Modes_task_active();
                }
                else
                {
                    mediumTaskView.Modes_task_regular();
                }
            }
            if (_taskViews.TryGetValue(2, out var hardTaskView))
            {
                if (level == "HIGH")
                {
                    hardTaskView.Modes_task_active();
                }
                else
                {
                    hardTaskView.Modes_task_regular();
                }
            }
            
            // The stored rank is what BuyClicked sends to CreatePaymentOption and saves after a
            // successful purchase.
            _currentRiskLevel = level;
        }

        private async Task SetupPrice(Network.Api.SideBets.Dto.SideBetsMachineTasksDto task)
        {
            // The formatter is prepared for this product id before the local price is requested; a
            // missing price falls back to 0.
            await _priceFormatter.Prepare(new List<string> { task.ProviderProductId }).ConfigureAwait(false);
            View.PriceText.SetupLocalPriceSafe(_priceFormatter, task.ProviderProductId, task.Price.GetValueOrDefault());
        }
    }
}
