/*
 * Runs the challenge popup: it wires the close and info buttons, sets up a pause-aware timer that
 * checks for challenge end, and then either starts a new challenge or fills the view from the
 * current challenge config. InitializeWithEvents wraps InnerInitialize with one refresh-and-retry,
 * and InnerInitialize sets the end time, the reward display and four task slots. On start, task
 * progress animations play, and a completed but unrewarded challenge opens the win popup and fires
 * the win trigger. Collecting a task rewards it, animates coins or a booster, and reloads the
 * slots. A shared flag and lock suspend the timer during these async flows, and many failure paths
 * close the popup by completing the operation with 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.Network.Exceptions;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;

namespace Solrivex.Features.Challenges.UI
{

    public class ChallengePopupController : OperationControllerBase<ChallengePopupOperation, ChallengePopup>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChallengePopupController>();

        private readonly IChallengeManager _challengeManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ChallengeResourceLoader _challengeResourceLoader;
        private readonly IChallengeClientEvents _challengeClientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly AppPauseResumeAwareTimer _timer;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;
        private readonly IBalanceRefreshService _balanceRefreshService;
        private readonly IFeatureFactory _featureFactory;

        /// <summary>
        /// Set while a SuspendTimer scope is open. A nested SuspendTimer sees it and returns a
        /// no-op disposable, so only the outermost scope restarts the timer.
        /// </summary>
        private bool _suspending = false;

        /// <summary>
        /// Guards _suspending and the timer's stop, start and dispose calls across SuspendTimer,
        /// ResumeTimer and OnStop.
        /// </summary>
        private readonly object _syncLock = new object();

        public ChallengePopupController(ChallengePopup view, ChallengePopupOperation operation,
            IChallengeManager challengeManager, IBalanceUpdater balanceUpdater, ChallengeResourceLoader challengeResourceLoader,
            IChallengeClientEvents challengeClientEvents, IViewFactory viewFactory, AppPauseResumeAwareTimer timer,
            IUserInfoHolder userInfoHolder, ITriggerHandler triggerHandler, IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper, IInboxCollectiblesService inboxCollectiblesService,
            IBalanceRefreshService balanceRefreshService, IFeatureFactory featureFactory) : base(view, operation)
        {
            _challengeManager = challengeManager;
            _balanceUpdater = balanceUpdater;
            _challengeResourceLoader = challengeResourceLoader;
            _challengeClientEvents = challengeClientEvents;
            _viewFactory = viewFactory;
            _timer = timer;
            _userInfoHolder = userInfoHolder;
            _triggerHandler = triggerHandler;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _inboxCollectiblesService = inboxCollectiblesService;
            _balanceRefreshService = balanceRefreshService;
            _featureFactory = featureFactory;
        }

        /// <summary>
        /// Button handlers are registered with both a subscribe and an unsubscribe lambda, so the
        /// base class can detach them later. CheckChallengeEnded is the callback the timer runs.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => View.InfoBtnClicked += act, act => View.InfoBtnClicked -= act, InfoClicked);

            _timer.Setup(1000, 500, CheckChallengeEnded);
            
            _challengeManager.ResetPopupNotification();
            View.bg_sound_play_sound_Sync(true);
        }

        /// <summary>
        /// Stops the timer and returns a disposable that restarts it. For example, when
        /// GetBtnClicked calls InitializeWithEvents, the outer scope stops the timer and sets the
        /// flag. The inner scope gets a no-op, and the timer resumes only when the outer scope is
        /// disposed.
        /// </summary>
        private IDisposable SuspendTimer()
        {
            lock (_syncLock)
            {
                if (_suspending)
                {
                    return new DisposeAction(() => { });
                }
                
                _suspending = true;
                _timer.Stop();

                return new DisposeAction(ResumeTimer);
            }
        }

        /// <summary>
        /// Leaves the timer stopped once the operation has completed or the timer is not
        /// initialized. In that case _suspending stays true, so later SuspendTimer calls return
        /// no-op disposables.
        /// </summary>
        private void ResumeTimer()
        {
            lock (_syncLock)
            {
                if (Operation.IsCompleted || !_timer.IsInitialized)
                {
                    return;
                }
            
                _suspending = false;
                _timer.Start();
            }
        }

        /// <summary>
        /// Starts a new challenge and shows it. If more challenges remain after the start, it logs
        /// and returns with the popup open. If none remain, it closes the popup. Only the three
        /// listed challenge exceptions lead to a forced config refresh and a second initialization
        /// attempt; any other exception propagates to the caller.
        /// </summary>
        private async Task GetBtnClicked()
        {
            // The timer stays stopped for the whole flow, including the nested
            // InitializeWithEvents calls.
            using (SuspendTimer())
            {
                // Only the catch blocks assign this. Every path through the try returns, so the
                // code after the try/catch runs only after one of the three exceptions.
                string errorCode;
                try
                {
                    await _challengeManager.StartNewChallenge().ConfigureAwait(false);
                    // Success means a valid config whose challenge is not yet rewarded. A rewarded
                    // config falls through to the more-challenges checks.
                    if (_challengeManager.IsConfigValid && !_challengeManager.Config.Info.Rewarded)
                    {
                        await InitializeWithEvents().ConfigureAwait(false);
                        DisplayTreasureTutorialIfNeeded();
                        _challengeClientEvents.TrackStartNewClick();
                        return;
                    }

                    if (_challengeManager.HasMoreChallenges)
                    {
                        string error = "Challenge still has more challenges after start new challenge";
                        _challengeClientEvents.TrackStartNewClickFailed(false, error);
                        Log.Warn(error);
                        return;
                    }

                    const string errorNoMoreChallenges = "Challenge start failed. Has no more challenges";
                    _challengeClientEvents.TrackStartNewClickFailed(false, errorNoMoreChallenges);
                    Log.Warn(errorNoMoreChallenges);
                    
                    // Completing with 0 closes the popup without a task id for the caller.
                    Operation.Complete(0L);
                    return;
                }
                catch (ChallengeConfigProblemException)
                {
                    Log.Warn("Challenge start new challenge failed with ChallengeConfigProblemException");
                    errorCode = "E_CHALLENGE_CONFIG_PROBLEM";
                }
                catch (ChallengeNotRewardedYetException)
                {
                    Log.Warn("Challenge start new challenge failed with ChallengeNotRewardedYetException");
                    errorCode = "E_CHALLENGE_NOT_REWARDED_YET";
                }
                catch (ChallengeHasUncompletedTasksException)
                {
                    Log.Warn("Challenge start new challenge failed with ChallengeHasUncompletedTasksException");
                    errorCode = "E_CHALLENGE_HAS_UNCOMPLETED_TASKS";
                }

                // second attempt can be done to update challenge 
                await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                // After the forced refresh, the popup is initialized again, and the failure is
                // reported with true plus the caught error code. Otherwise the state is logged,
                // with rewarded shown as "null" when Config or Info is missing, and the popup
                // closes.
                if (_challengeManager.FeatureEnabled && _challengeManager.IsConfigValid)
                {
                    _challengeClientEvents.TrackStartNewClickFailed(true, errorCode);
                    await InitializeWithEvents().ConfigureAwait(false);
                    DisplayTreasureTutorialIfNeeded();
                }
                else
                {
                    string error = $"After challenge refresh it has  a wrong state featureEnabled={_challengeManager.FeatureEnabled}, isConfigValid={_challengeManager.IsConfigValid}, rewarded={_challengeManager.Config?.Info?.Rewarded.ToString() ?? "null"}";
                    _challengeClientEvents.TrackStartNewClickFailed(false, error);
                    Log.Warn(error);
                    Operation.Complete(0L);
                }
            }
        }

        /// <summary>
        /// Switches the view to its info state; CloseClicked closes that state first.
        /// </summary>
        private void InfoClicked()
        {
            View.ChallengeStates_InfoPopup();
            _challengeClientEvents.TrackInfoClick();
        }

        /// <summary>
        /// Completes the operation with the task id so the caller can lead the user to that task.
        /// Clicks on completed tasks are ignored and keep the popup open.
        /// </summary>
        private void GoClicked(ChallengeTaskModel obj)
        {
            if (!obj.Task.IsCompleted())
            {
                _challengeClientEvents.TrackGoToTask(obj.Task.Id);
                Operation.Complete(obj.Task.Id);
            }
        }

        /// <summary>
        /// When more challenges are pending, GetBtnClicked starts one first and initializes the
        /// view itself. Otherwise the current config is shown directly.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            if (_challengeManager.HasMoreChallenges)
            {
                await GetBtnClicked().ConfigureAwait(false);
            }
            else
            {
                await InitializeWithEvents().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A ChallengeExceptionBase on the first attempt triggers a forced refresh and exactly one
        /// retry. A second failure closes the popup and is not rethrown. Any other exception,
        /// including one from the refresh, is tracked as a failed popup and rethrown.
        /// </summary>
        private async Task InitializeWithEvents()
        {
            using (SuspendTimer())
            {
                try
                {
                    bool challengeException = false;
                    ChallengeExceptionBase exception;
                    try
                    {
                        await InnerInitialize().ConfigureAwait(false);
                    }
                    catch (ChallengeExceptionBase e)
                    {
                        exception = e;
                        Log.Warn("Exception rewarding challenges", e);
                        challengeException = true;
                    }

                    if (challengeException)
                    {
                        await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false); 
                        try
                        {
                            await InnerInitialize().ConfigureAwait(false);
                        }
                        catch (ChallengeExceptionBase e)
                        {
                            exception = e;
                            Log.Warn("Second exception rewarding challenges", e);

                            // Safest option to make sure popup is not blocking the user.
                            Operation.Complete(0L);
                        }
                    }
                }
                catch (Exception)
                {
                    _challengeClientEvents.TrackChallengePopup(false);
                    throw;
                }
                
                // Also reached when the retry failed and completed the operation, because that
                // exception was swallowed.
                _challengeClientEvents.TrackChallengePopup(true);
            }
        }

        /// <summary>
        /// Requires a non-null Config with Info. The coins show the animated state only for a
        /// completed but unrewarded challenge. A missing reward is shown as 0 through
        /// GetValueOrDefault. The view goes to its default state only after the task slots are
        /// filled.
        /// </summary>
        private async Task InnerInitialize()
        {
            var challenge = _challengeManager.Config;
            DateTime endTime = challenge.GetEndTime();
            View.SetEndTime(endTime);
            if (challenge.Info.IsCompleted() && !challenge.Info.Rewarded)
            {
                View.WinCoinsState_coins_anim_Sync(true);
            }
            else
            {
                View.WinCoinsState_coins_static_Sync(true);
            }

            View.SetChallengeReward(challenge.Info.Reward.GetValueOrDefault());
            BundleItemDisplayHelper.SetupCompensation(View.WinController, challenge.Info.RewardCompensation, _defaultSceneLoader, _parameterHelper, _featureFactory);
            
            await InitTasks().ConfigureAwait(false);
            
            View.DefaultState();
        }

        /// <summary>
        /// Timer callback. It does nothing while more challenges are pending and the view is in
        /// start-new mode. When the end time has passed, it tries GetBtnClicked under a spinner.
        /// The popup stays open only if the resulting config exists, is valid and ends in the
        /// future.
        /// </summary>
        private async Task CheckChallengeEnded()
        {
            if (_challengeManager.HasMoreChallenges && View.IsStartNewMode())
            {
                return;
            }

            var challengeConfig = _challengeManager.Config;
            if (challengeConfig != null && challengeConfig.GetEndTime() < DateTime.Now)
            {
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    Log.Warn("Refresh challenge on timer end");
                    await GetBtnClicked().ConfigureAwait(false);
                }
            }


            // Read again because GetBtnClicked may have replaced Config. If the old challenge
            // ended and a new one ending later was loaded, this check keeps the popup open.
            challengeConfig = _challengeManager.Config;
            if ((challengeConfig == null || !_challengeManager.IsConfigValid) || challengeConfig.GetEndTime() < DateTime.Now)
            {
                Log.Warn("Closing challenge popup because of challenge end");
                Operation.Complete(0L);
            }
        }

        /// <summary>
        /// True when the manager is disabled, has no config, or the challenge is already rewarded.
        /// </summary>
        private bool IsComingSoon()
        {
            return !_challengeManager.Enabled || _challengeManager.Config == null || _challengeManager.Config.Info.Rewarded;
        }
        
        /// <summary>
        /// Null when the manager has no Config.
        /// </summary>
        private ChallengeConfigDTO ChallengeConfig => _challengeManager.Config?.Info;

        /// <summary>
        /// In coming-soon mode nothing runs. Otherwise progress animations play first, then a
        /// completed but unrewarded challenge is rewarded. After the reward, the popup closes if no
        /// further challenge is pending; otherwise the treasure tutorial check runs.
        /// </summary>
        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            if (IsComingSoon())
            {
                // during coming soon phase mode we leave the popup untouched.
                // means, it stays in the coming soon state and does not stop itself.
                return;
            }

            await AnimateTasks().ConfigureAwait(false);
            var challengeConfig = ChallengeConfig;
            if (challengeConfig != null && challengeConfig.IsCompleted() && !challengeConfig.Rewarded)
            {
                await ShowChallengeRewards().ConfigureAwait(false);
                if (!_challengeManager.HasMoreChallenges)
                {
                    Operation.Complete(0L);
                    return;
                }
            }

            DisplayTreasureTutorialIfNeeded();
        }

        /// <summary>
        /// The child operation is started without being awaited, so callers continue immediately.
        /// </summary>
        private void DisplayTreasureTutorialIfNeeded()
        {
            Operation.Context.StartChildOperation<DisplayTreasureTutorialIfNeededOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// Items animate one after another. Each animated item waits for its Duration before the
        /// next one starts, so the total time is the sum of the durations. Items without Data or
        /// Animation are skipped.
        /// </summary>
        private async Task AnimateTasks()
        {
            foreach (ChallengeTaskItem taskItem in View.Tasks)
            {
                if (taskItem.Data != null && taskItem.Data.Animation != null)
                {
                    taskItem.StartAnimation();
                    await Task.Delay(taskItem.Data.Animation.Duration).ConfigureAwait(false);
                    if (taskItem.Data.Animation.SwitchToCompleted)
                    {
                        taskItem.SwitchToCompleted();
                    }
                }
            }
        }

        /// <summary>
        /// The timer is suspended so the end check cannot run during the reward flow. Both coin
        /// states are switched on, and after the wait the reward popup starts.
        /// </summary>
        private async Task ShowChallengeRewards()
        {
            using (SuspendTimer())
            {
                View.WinCoinsState_coins_static_Sync(true);
                View.WinCoinsState_coins_anim_Sync(true);
                await Pulse.GameTimer.Wait(1000).ConfigureAwait(false);

                await RewardChallenge().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Under a spinner, the popup view is hidden and its background sound stopped while a
        /// ChallengeWinOperation runs. The finally block restores the sound and shows the view
        /// again, whatever the outcome. A ChallengeRewardException ends the flow with no further
        /// action, leaving the popup open.
        /// </summary>
        private async Task RewardChallenge()
        {
            try
            {
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    var hideShow = await Operation.Context.ViewContext.TemporaryHide(View).ConfigureAwait(false);
                    View.bg_sound_stop_sound_Sync(true);
                    try
                    {
                        var challengeResponse = _challengeResourceLoader.LoadChallengeWinPopupView(_challengeManager.Config);
                        var winOperation = await Operation.Context.StartOperation<ChallengeWinOperation>(challengeResponse).ConfigureAwait(false);

                        // Follow-up steps run only when the win operation completed with a
                        // response. They show the next valid config, or start a new challenge when
                        // the config is no longer valid but more are pending.
                        if (winOperation.IsCompleted && winOperation.ResultTask.Result != null)
                        {
                            await InvokeChallengeTrigger(_triggerHandler, winOperation.ResultTask.Result).ConfigureAwait(false);
                            _inboxCollectiblesService.ProcessAndDisplay("challenges");

                            if (_challengeManager.IsConfigValid)
                            {
                                await InitializeWithEvents().ConfigureAwait(false);
                            }
                            else if (_challengeManager.HasMoreChallenges)
                            {
                                await GetBtnClicked().ConfigureAwait(false);
                            }
                        }
                    }
                    finally
                    {
                        View.bg_sound_play_sound_Sync(true);
                        await hideShow.DisposeAsync().ConfigureAwait(false);
                    }
                }
            }
            catch (ChallengeRewardException)
            {
            }
        }

        /// <summary>
        /// Raises the ChallengeWin trigger. When the response carries a SocialTokenId, the
        /// parameters hold a "sharingTask" delegate that shares the challenge through whatever
        /// sharing manager the handler supplies. Otherwise the parameters are null.
        /// </summary>
        public static async Task InvokeChallengeTrigger(ITriggerHandler triggerHandler,
            ChallengeRewardResponse challengeRewardResponse, IExecutionEnvironment environment = null)
        {
            Dictionary<string, object> pars = null;
            if (!string.IsNullOrEmpty(challengeRewardResponse.SocialTokenId))
            {
                Func<Solrivex.Common.Social.ISharingManager, Task> sharingTask =
                    sharingManager => ShareChallenge(sharingManager, challengeRewardResponse);
                pars = new Dictionary<string, object> {{"sharingTask", sharingTask}};
            }

            await triggerHandler.HandleTrigger(Trigger.ChallengeWin, pars, environment).ConfigureAwait(false);
        }

        /// <summary>
        /// A missing BalanceDelta is shared as a reward of 0.
        /// </summary>
        private static Task ShareChallenge(Solrivex.Common.Social.ISharingManager sharingManager,
            ChallengeRewardResponse challengeReward)
        {
            double reward = challengeReward.ChallengeReward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            return sharingManager.ShareChallenge(reward, challengeReward.SocialTokenId);
        }

        /// <summary>
        /// Fills four slots in order. For example, with two models, slots 0 and 1 get them and
        /// slots 2 and 3 get Closed placeholders. Models past the fourth are not shown. An empty
        /// list returns without touching any slot.
        /// </summary>
        private async Task InitTasks()
        {
            List<ChallengeTaskModel> taskModels = CreateTaskModels();
            if (taskModels.Count == 0)
            {
                return;
            }

            // Fixed slot count; models past this count are dropped.
            const int taskItemsCount = 4;
            for (int i = 0; i < taskItemsCount; i++)
            {
                await AddOrUpdateTaskItem(i, i >= taskModels.Count ? null : taskModels[i]).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Relies on InitTasks visiting indices from 0 upward. A slot is created when Tasks.Count
        /// is not above index, so it is always appended at the end. A null model becomes a Closed
        /// placeholder with no task config.
        /// </summary>
        private async Task AddOrUpdateTaskItem(int index, ChallengeTaskModel taskModel)
        {
            if (TaskItemNotCreated(index))
            {
                await CreateAndAddTaskItem(index, taskModel?.Task).ConfigureAwait(false);
            }

            View.Tasks[index].SetData(taskModel ?? new ChallengeTaskModel(null) {State = TaskState.Closed});
        }

        private async Task CreateAndAddTaskItem(int index, TaskConfigDTO taskConfig)
        {
            var challengeTaskItem = await CreateChallengeTaskItem(taskConfig).ConfigureAwait(false);
            await View.AddTaskItem(index, challengeTaskItem).ConfigureAwait(false);
        }

        /// <summary>
        /// Collect clicks go through CreateSafeEventHandler. The Go handler is attached directly,
        /// and its removal is registered as an ownership of the item; OnStop also detaches it.
        /// </summary>
        private async Task<ChallengeTaskItem> CreateChallengeTaskItem(TaskConfigDTO taskConfig)
        {
            var item = await _challengeResourceLoader.DownloadAndCreateChallengeTask(_challengeManager.Config, taskConfig).ConfigureAwait(false);

            CreateSafeEventHandler<ChallengeTaskModel>(act => item.CollectGlicked += act, act => item.CollectGlicked -= act, CollectClicked);
            item.GoGlicked += GoClicked;
            item.AddOwnerhip(new DisposeAction(() => item.GoGlicked -= GoClicked));
            
            return item;
        }

        private bool TaskItemNotCreated(int index)
        {
            return View.Tasks.Count <= index;
        }

        /// <summary>
        /// After the reward attempt, the popup closes if the challenge is gone, invalid or already
        /// rewarded. Otherwise the slots are reloaded and animated. If that completes the
        /// challenge, the reward flow runs, and the popup closes when the config is no longer valid
        /// afterwards.
        /// </summary>
        private async Task CollectClicked(ChallengeTaskModel model)
        {
            await RewardActiveTaskSafe(model).ConfigureAwait(false);

            if (_challengeManager.Config == null || !_challengeManager.IsConfigValid || _challengeManager.Config.Info.Rewarded)
            {
                Log.Warn("After refreshing challenge is finished, closing popup");
                Operation.Complete(0L);
                return;
            }
                
            await InitTasks().ConfigureAwait(false);
            await AnimateTasks().ConfigureAwait(false);
            
            var challengeConfig = ChallengeConfig;
            if (challengeConfig != null && challengeConfig.IsCompleted() && !challengeConfig.Rewarded)
            {
                await ShowChallengeRewards().ConfigureAwait(false);
                if (!_challengeManager.IsConfigValid)
                {
                    Operation.Complete(0L);
                    return;
                }
            }

            DisplayTreasureTutorialIfNeeded();
        }

        /// <summary>
        /// The balance is read before the request so the coin animation can count up from it. Coins
        /// take precedence over a booster. The three listed exceptions are logged and lead to a
        /// forced refresh of the config and the balance; other exceptions propagate.
        /// </summary>
        private async Task RewardActiveTaskSafe(ChallengeTaskModel model)
        {
            bool rewardError = false;
            try
            {
                var initialBalance = _userInfoHolder.User.Balance;
                ChallengeTaskRewardResponse response = await _challengeManager.RewardActiveTask().ConfigureAwait(false);

                // Any null along the chain gives 0 coins, which skips the coin animation.
                var rewardCoins = response?.RewardResult?.Reward?.UpdatedUser?.BalanceDelta ?? 0;
                var rewardBooster = model.Task?.CompletionCompensations;

                // First throws InvalidOperationException if no slot holds this exact model
                // instance, and that exception is not caught here.
                var taskItem = View.Tasks.First(ti => ti.Data == model);
                if (rewardCoins > 0)
                {
                    using (var animator = new ChallengeBalanceControllerCoinsAnimator(_challengeManager, _challengeResourceLoader,
                        _viewFactory, View, taskItem.CoinsHolder, taskItem))
                    {
                        taskItem.blackout_blackout_on_Sync(true);
                        await animator.AnimateSingleWin(rewardCoins, initialBalance).ConfigureAwait(false);
                        taskItem.blackout_blackout_end_Sync(true);
                    }
                    // Called after the coin animation ends; OnStop passes true instead.
                    _balanceUpdater.ResumeUpdate(false);
                }
                else if (rewardBooster != null)
                {
                    using (var animator = new ChallengeBalanceControllerBoosterAnimator(
                        _viewFactory, View, taskItem.BoosterHolder, taskItem.BoosterAnim, taskItem))
                    {
                        taskItem.blackout_blackout_on_Sync(true);
                        await animator.AnimateSingleWin().ConfigureAwait(false);
                        taskItem.blackout_blackout_end_Sync(true);
                    }
                    // Not awaited; the reward flow continues immediately.
                    _inboxCollectiblesService.ProcessAndDisplay("challenges").ConfigureAwait(false);
                }
            }
            catch (ChallengeTaskNotCompletedException e)
            {
                Log.Error("Error during task reward", e);
                rewardError = true;
            }
            catch (ChallengeTaskAlreadyRewardedException e)
            {
                Log.Error("Error during task reward", e);
                rewardError = true;
            } 
            catch (ChallengeWrongDataException e)
            {
                Log.Error("Error during task reward", e);
                rewardError = true;
            }

            if (rewardError)
            {
                // refresh everything
                await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                await _balanceRefreshService.RefreshBalance().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Requires Config and Info to be non-null. A task's state is Rewarded first, then
        /// Completed, and InProgress otherwise.
        /// </summary>
        private List<ChallengeTaskModel> CreateTaskModels()
        {
            var models = new List<ChallengeTaskModel>();
            foreach (var task in _challengeManager.Config.Info.Tasks)
            {
                var model = new ChallengeTaskModel(task);
                if (task.IsRewarded())
                {
                    model.State = TaskState.Rewarded;
                }
                else if (task.IsCompleted())
                {
                    model.State = TaskState.Completed;
                }
                else
                {
                    model.State = TaskState.InProgress;
                }

                model.CurrentNumber = task.CurrentNumberDouble;
                CreateAnimationIfNeeded(model);
                models.Add(model);
            }

            return models;
        }

        /// <summary>
        /// Runs only for tasks with progress above 0, under the manager's SyncLock. A task seen
        /// before animates from its stored display state; a new task animates all of its progress.
        /// The current progress is then stored, so a task last seen at 3 and now at 5 gets state 3
        /// passed in, and 5 is recorded for next time.
        /// </summary>
        private void CreateAnimationIfNeeded(ChallengeTaskModel model)
        {
            TaskConfigDTO task = model.Task;
            if (model.CurrentNumber > 0)
            {
                lock (_challengeManager.SyncLock)
                {
                    if (_challengeManager.DisplayState.DisplayedTasks.ContainsKey(task.Id))
                    {
                        TaskDisplayState state = _challengeManager.DisplayState.DisplayedTasks[task.Id];
                        model.Animation = TaskAnimation.FromLastSeenProgress(task, state);
                    }
                    else
                    {
                        model.Animation = TaskAnimation.AllProgress(task);
                    }

                    _challengeManager.DisplayState.DisplayedTasks[task.Id] =
                        new TaskDisplayState(task.CurrentNumberDouble);
                }
            }
        }

        /// <summary>
        /// Disposes the timer under the same lock that suspend and resume use. It detaches the Go
        /// handlers, resets the popup notification and resumes balance updates. While the challenge
        /// has not ended, each completed but uncollected task is tracked.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            lock (_syncLock)
            {
                _timer?.Dispose();
            }

            foreach (ChallengeTaskItem taskItem in View.Tasks)
            {
                taskItem.GoGlicked -= GoClicked;
            }
            _challengeManager.ResetPopupNotification();
            _balanceUpdater.ResumeUpdate(true);


            // Reads Tasks from the Challenge object, not from Info.Tasks as CreateTaskModels does.
            Challenge challengeConfig = _challengeManager.Config;
            
            if (challengeConfig != null && challengeConfig.GetEndTime() > DateTime.Now)
            {
                // Track completed tasks that were not collected
                if (challengeConfig.Tasks != null)
                {
                    foreach (TaskConfigDTO task in challengeConfig.Tasks.Values)
                    {
                        if (task.IsCompleted() && !task.IsRewarded())
                        {
                            _challengeClientEvents.TrackNotCollectedTask(task.Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With the info panel open, the first close click closes only the panel. The popup
        /// completes only when TryCloseInfo returns false.
        /// </summary>
        private void CloseClicked()
        {
            var closedInfo = View.TryCloseInfo();
            if (!closedInfo)
            {
                Operation.Complete(0L);
            }
        }
    }
}
