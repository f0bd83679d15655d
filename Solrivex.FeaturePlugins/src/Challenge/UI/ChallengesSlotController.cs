/*
 * Drives the challenge bet indicator and the hint toasts on a slot machine screen. It subscribes
 * to challenge state changes, bet changes and the view's per-frame update. On each frame where the
 * challenge panel is idle, it enables the current task's indicator or disables it for a wrong
 * machine, a small bet, or no stated reason. Bet changes and counted spins may show one tooltip
 * through the tooltip queue, and a spin counter spaces the spin toasts by a configured interval.
 * Dispose removes the four subscriptions the constructor adds and disposes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common;
using Solrivex.Features.TooltipQueue;
using Solrivex.Machines;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Challenge.Dto;
using ReelEngine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.Challenge.UI
{
    public class ChallengesSlotController : BaseSlotController<ToastChallengesView>, IStateMachineListenerController,
        IDisposable, IChallengesSlotController
    {
        private readonly IClientProperties _clientProperties;
        private readonly IExtendedTooltipQueue _tooltipShower;
        private readonly IChallengeManager _challengeManager;
        private readonly GameOperation _gameOperation;
        private readonly ITaskNavigator _taskNavigator;
        private readonly FastSpinsController _fastSpinController;
        private readonly SlotSession _slotSession;
        private readonly float _tooltipDuration;
        private IChallengePanelController _challengePanelController;
        private readonly BetHelper _betHelper;

        /// <summary>
        /// Starts at 0, so the first TryShowToast can show a toast at once, because 0 % interval is
        /// 0. A reset sets it to 1, so with an interval of 5 the next toast comes on the fifth
        /// TryShowToast call after the reset.
        /// </summary>
        private int _spinCounter = 0;
        /// <summary>
        /// Set by Enable/DisableChallengeBetIndicator. While it is true, ShouldEnableIndicator,
        /// IsWrongMachine and IsSmallBet all return false, so SwitchChallengeBetIndicator ends in
        /// the reasonless disable branch.
        /// </summary>
        private bool _indicatorDisabled = false;
        /// <summary>
        /// Task types whose hint asks the player to raise the bet to max; TryShowMaxBetToast checks
        /// membership here.
        /// </summary>
        private readonly List<string> _maxBetToastTasks = new List<string>
        {
            "GetBigWinOnMaxBetTask",
            "GetMegaWinOnMaxBetTask",
            "GetEpicWinOnMaxBetTask",
            "SpinWithMaxBetOnMachineTask",
            "SpinWithMaxBetPlusOneTask"
        };

        /// <summary>
        /// Looked up lazily from the game operation's controller tree. A lookup exception is
        /// swallowed and a null result is not cached, so every access retries until the panel is
        /// found.
        /// </summary>
        private IChallengePanelController ChallengePanelController
        {
            get
            {
                if (_challengePanelController == null)
                {
                    try
                    {
                        _challengePanelController = _gameOperation?.Controller?.GetChild<ChallengePanelController>();
                    }
                    catch (Exception)
                    {
                    }
                }

                return _challengePanelController;
            }
        }

        public IStateMachineListener StateMachineListener { get; set; }

        private readonly bool _isFastSpeedAvailable;

        public ChallengesSlotController(ToastChallengesView view, Pulse.ServiceContainer container,
            IExtendedTooltipQueue tooltipShower, IClientProperties clientProperties) : base(view, container)
        {
            _tooltipShower = tooltipShower;
            // The services are fetched from the container; the separately passed clientProperties
            // is only used for the tooltip duration below.
            _clientProperties = container.GetService<IClientProperties>();
            _challengeManager = container.GetService<IChallengeManager>();
            _taskNavigator = container.GetService<ITaskNavigator>();
            _fastSpinController = container.GetService<FastSpinsController>();
            _slotSession = container.GetService<SlotSession>();
            _gameOperation = container.GetService<GameOperation>();
            _betHelper = new BetHelper(_slotSession);
            _isFastSpeedAvailable = container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.GameTimeAccelerationProvider>().IsFastSpeedAvailable();
            // Starts with the session's default bet; HandlePlayBetTypeOrHigherTask later replaces
            // it with a task's minimum qualifying bet.
            view.SetBetToDisplay(_slotSession.DefaultBet);

            // The shared listener is linked back to this controller. IsFreeSpinsOrBonus later
            // casts it to ChallengesStateMachineListener, so the provider must hand out that type
            // or the cast throws.
            var listener = container.GetService<IChallengeStateMachineListenerProvider>()
                .ChallengesStateMachineListener;
            StateMachineListener = listener;
            listener.ViewController = this;

            _challengeManager.ChallengeStateChanged += OnChallengeStateChanged;
            _slotSession.NewBetAvailable += OnNewBetsAvailable;
            _slotSession.BetIndexChanged += OnBetChanged;
            View.OnUpdated += ViewUpdated;

            // The value falls back to 3000 when the property is absent and is passed as the
            // duration of every toast shown here.
            _tooltipDuration = clientProperties.Get("features.challenges.nextTaskTooltipShowDuration", 3000);
        }

        /// <summary>
        /// Runs on every frame pulse of the view. The indicator is only re-evaluated while no spin,
        /// win animation or progress animation is running.
        /// </summary>
        private void ViewUpdated()
        {
            if (ChallengePanelController != null && !ChallengePanelController.IsSpinInProgress() &&
                ChallengePanelController.WinAnimationCompleted && !ChallengePanelController.ProgressAnimationActive)
            {
                SwitchChallengeBetIndicator();
            }
        }

        /// <summary>
        /// Only spin-driven states matter. The counter resets when there is no current task, or
        /// when the task's indicator would be enabled, for example a qualifying bet on a machine
        /// the task allows.
        /// </summary>
        private void OnChallengeStateChanged(Solrivex.Features.Challenges.Services.ChallengeState state)
        {
            if (state.FromSpin)
            {
                if (state.CurrentTask != null)
                {
                    if (ShouldEnableIndicator(state.CurrentTask))
                    {
                        ResetSpinCounter();
                    }
                }
                else
                {
                    ResetSpinCounter();
                }
            }
        }

        /// <summary>
        /// Yields a task only while a challenge is running and no reward is available. Otherwise it
        /// returns null, which the indicator logic treats as "enable" and the toast logic treats as
        /// "nothing to show".
        /// </summary>
        private TaskConfigDTO GetCurrentTask()
        {
            var challengeState = _challengeManager.GetChallengeState();
            return !challengeState.NoChallenge && !challengeState.RewardAvailable && challengeState.CurrentTask != null
                ? challengeState.CurrentTask
                : null;
        }

        /// <summary>
        /// Finds the "BetTypeParam" parameter. When it is present, the method puts that bet type's
        /// minimum qualifying bet into the view, where it becomes the bet-size toast text, and
        /// reports whether the current bet qualifies. With no task or no parameter it returns
        /// false. It runs on every frame through ShouldEnableIndicator, so the displayed bet stays
        /// current.
        /// </summary>
        private bool HandlePlayBetTypeOrHigherTask()
        {
            var currentTask = GetCurrentTask();
            if (currentTask != null)
            {
                var betTypeParam = currentTask.Params.FirstOrDefault(p => p.Key == "BetTypeParam");
                if (betTypeParam != null)
                {
                    View.SetBetToDisplay(_betHelper.GetMinQualifyingBet(betTypeParam.Value));
                    return _betHelper.BetQualifies(betTypeParam.Value, _slotSession.CurrentBet.Bet);
                }
            }

            return false;
        }

        /// <summary>
        /// Checks in this order: enable when ShouldEnableIndicator allows it; otherwise disable for
        /// a wrong machine, then for a small bet, then without a reason. The reasonless disable is
        /// skipped during specific re-spins, which leaves the indicator unchanged. force is passed
        /// through to the panel.
        /// </summary>
        public void SwitchChallengeBetIndicator(bool force = false)
        {
            if (ChallengePanelController == null) return;
            var currentTask = GetCurrentTask();
            if (currentTask != null)
            {
                if (ShouldEnableIndicator(currentTask))
                {
                    ChallengePanelController.EnableIndicator();
                }
                else
                {
                    if (IsWrongMachine(currentTask))
                    {
                        ChallengePanelController.DisableIndicatorWrongSlot(force);
                    }
                    else if (IsSmallBet(currentTask))
                    {
                        ChallengePanelController.DisableIndicatorSmallBet(force);
                    }
                    else if (!_gameOperation.IsSpecificReSpins())
                    {
                        ChallengePanelController.DisableIndicatorWithoutReason(force);
                    }
                }
            }
            else
            {
                ChallengePanelController.EnableIndicator();
            }
        }

        /// <summary>
        /// Relies on StateMachineListener being the ChallengesStateMachineListener set in the
        /// constructor; a listener of another type makes this cast throw.
        /// </summary>
        private bool IsFreeSpinsOrBonus => ((ChallengesStateMachineListener)StateMachineListener).IsFreeSpinsOrBonus;

        /// <summary>
        /// Slots in the all-features-disabled group, and a manual disable, return false first. Each
        /// group of task types then adds its own conditions. For example, "BetXCoinsOnMachineTask"
        /// on a machine outside the task's list is false at any bet, while the max-bet win tasks
        /// ignore the machine. Unlisted types skip the free-spins check and need only the right
        /// machine and a qualifying bet.
        /// </summary>
        private bool ShouldEnableIndicator(TaskConfigDTO currentTask)
        {
            if (_indicatorDisabled || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotSession.GameId))
                return false;
            switch (currentTask.Type)
            {
                case "SpinNTimesTask":
                case "SpinNTimesOnMachineXTask":
                case "BetXCoinsOnMachineTask":
                case "WinNCoinsOnMachineXTask":
                    return !IsFreeSpinsOrBonus && !TaskFromAnotherMachine(currentTask) && BetQualifies(currentTask);
                case "SpinWithMaxBetPlusOneTask":
                case "SpinWithMaxBetOnMachineTask":
                    return !IsFreeSpinsOrBonus && !TaskFromAnotherMachine(currentTask) && _slotSession.IsMaxBetOrGreater;
                case "GetBigWinOnMaxBetTask":
                case "GetMegaWinOnMaxBetTask":
                case "GetEpicWinOnMaxBetTask":
                    return !IsFreeSpinsOrBonus && _slotSession.IsMaxBetOrGreater;
                case "SpinFastTask":
                    return !IsFreeSpinsOrBonus && _fastSpinController.IsFastSpinsEnable && BetQualifies(currentTask);
                case "LoseXTimesInARawTask":
                case "WinNCoinsTask":
                case "BetXCoinsTask":
                case "WinXCoinsInASpinTask":
                    return !IsFreeSpinsOrBonus && BetQualifies(currentTask);
                case "PlayBetTypeOrHigherTask":
                    return !IsFreeSpinsOrBonus && HandlePlayBetTypeOrHigherTask();
            }

            return !TaskFromAnotherMachine(currentTask) && BetQualifies(currentTask);
        }

        /// <summary>
        /// The listed types can be played on any machine and never count as a wrong machine.
        /// Machine-bound types and unlisted types defer to TaskFromAnotherMachine.
        /// </summary>
        private bool IsWrongMachine(TaskConfigDTO currentTask)
        {
            if (_indicatorDisabled || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotSession.GameId))
                return false;
            switch (currentTask.Type)
            {
                case "GetBigWinOnMaxBetTask":
                case "GetMegaWinOnMaxBetTask":
                case "GetEpicWinOnMaxBetTask":
                case "SpinFastTask":
                case "LoseXTimesInARawTask":
                case "WinNCoinsTask":
                case "BetXCoinsTask":
                case "WinXCoinsInASpinTask":
                case "PlayBetTypeOrHigherTask":
                    return false;
            }

            return TaskFromAnotherMachine(currentTask);
        }

        /// <summary>
        /// Max-bet and bet-type tasks never report a small bet here. SpinFastTask reports one only
        /// while fast spins are on. So with fast spins off, a SpinFastTask fails all three checks
        /// and the indicator gets the reasonless disable.
        /// </summary>
        private bool IsSmallBet(TaskConfigDTO currentTask)
        {
            if (_indicatorDisabled || SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotSession.GameId))
                return false;
            switch (currentTask.Type)
            {
                case "SpinFastTask":
                    return _fastSpinController.IsFastSpinsEnable && !BetQualifies(currentTask);
                case "SpinWithMaxBetPlusOneTask":
                case "SpinWithMaxBetOnMachineTask":
                case "GetBigWinOnMaxBetTask":
                case "GetMegaWinOnMaxBetTask":
                case "GetEpicWinOnMaxBetTask":
                case "PlayBetTypeOrHigherTask":
                    return false;
            }

            return !BetQualifies(currentTask);
        }

        /// <summary>
        /// A null or empty machine list means the task is not tied to a machine. Otherwise the
        /// current game id must be in the list.
        /// </summary>
        private bool TaskFromAnotherMachine(TaskConfigDTO currentTask)
        {
            var ids = _taskNavigator.GetMachineIds(currentTask);
            return ids != null && ids.Any() && !ids.Contains(_slotSession.GameId);
        }

        /// <summary>
        /// A total bet equal to the task's qualifying total bet counts as qualifying.
        /// </summary>
        private bool BetQualifies(TaskConfigDTO currentTask) =>
            _slotSession.TotalBet >= currentTask.TotalQualifyBet;

        public void EnableChallengeBetIndicator(bool force = false)
        {
            // The flag is set before the switch so the re-evaluation sees the new state right
            // away.
            _indicatorDisabled = false;
            SwitchChallengeBetIndicator(force);
        }

        public void DisableChallengeBetIndicator(bool force = false)
        {
            _indicatorDisabled = true;
            SwitchChallengeBetIndicator(force);
        }

        private void ResetSpinCounter()
        {
            // Resets to 1, not 0; the field comment traces the effect on the toast spacing.
            _spinCounter = 1;
        }

        public void HideToasts()
        {
            View.HideToasts();
        }

        #region ToastHandling

        private void OnBetChanged(bool obj)
        {
            TryShowBetToasts();
        }

        private void OnNewBetsAvailable(List<InternalBet> obj)
        {
            TryShowBetToasts();
        }

        /// <summary>
        /// Bet changes only offer the max-bet and bet-type hints, not the fast-spin one. When a
        /// hint is shown, the counter resets, so a spin toast does not follow straight after it.
        /// </summary>
        private void TryShowBetToasts()
        {
            if (!_challengeManager.IsChallengeAvailableForMachine(_slotSession.GameId))
            {
                return;
            }

            var currentTask = GetCurrentTask();
            if (currentTask != null && !TaskFromAnotherMachine(currentTask))
            {
                if (TryShowToastFromList(currentTask, TryShowMaxBetToast, TryShowBetTypeToast))
                {
                    ResetSpinCounter();
                }
            }
        }

        private bool TryShowMaxBetToast(TaskConfigDTO currentTask)
        {
            if (_maxBetToastTasks.Contains(currentTask.Type) && !_slotSession.IsMaxBetOrGreater)
            {
                _tooltipShower.ShowTooltip("challenge_tooltip_maxBet", _tooltipDuration,
                    null);
                return true;
            }

            return false;
        }

        private bool TryShowFastSpinToast(TaskConfigDTO currentTask)
        {
            if (currentTask.Type == "SpinFastTask" && _isFastSpeedAvailable && !_fastSpinController.IsFastSpinsEnable)
            {
                _tooltipShower.ShowTooltip("challenge_tooltip_fastSpins", _tooltipDuration,
                    null);
                return true;
            }

            return false;
        }

        private bool TryShowBetTypeToast(TaskConfigDTO currentTask)
        {
            if (currentTask.Type == "PlayBetTypeOrHigherTask" && !HandlePlayBetTypeOrHigherTask())
            {
                _tooltipShower.ShowTooltip("challenge_tooltip_betSize", _tooltipDuration,
                    null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any stops at the first function that returns true, so at most one toast is shown per
        /// call, in argument order.
        /// </summary>
        private bool TryShowToastFromList(TaskConfigDTO currentTask,
            params Func<TaskConfigDTO, bool>[] toastFunctions) =>
            toastFunctions.Any(func => func.Invoke(currentTask));

        /// <summary>
        /// The counter only advances while a task applies to this machine. For example, with an
        /// interval of 5 and a counter of 10, a toast is tried and the counter becomes 11. An
        /// interval of 0 or less turns spin toasts off.
        /// </summary>
        public void TryShowToast()
        {
            if (!_challengeManager.IsChallengeAvailableForMachine(_slotSession.GameId))
            {
                return;
            }

            var currentTask = GetCurrentTask();
            if (currentTask != null && !TaskFromAnotherMachine(currentTask))
            {
                var interval = GetToastSpinInterval(currentTask.Type);
                if (interval > 0 && _spinCounter % interval == 0)
                {
                    TryShowToastFromList(currentTask, TryShowFastSpinToast, TryShowMaxBetToast, TryShowBetTypeToast);
                }

                _spinCounter++;
            }
        }

        /// <summary>
        /// Combines a per-task-type key with the shared challenges key; TryShowToast treats a
        /// result of 0 or less as "no spin toasts".
        /// </summary>
        private int GetToastSpinInterval(string currentTaskType)
        {
            return _clientProperties.GetBackTracking(5,
                $"features.challenges.{currentTaskType}.spinInterval", "features.challenges.spinInterval");
        }

        #endregion

        public void Dispose()
        {
            // The frame handler is removed before the view is disposed, so no update reaches a
            // disposed view.
            View.OnUpdated -= ViewUpdated;
            View.Dispose();
            _slotSession.NewBetAvailable -= OnNewBetsAvailable;
            _slotSession.BetIndexChanged -= OnBetChanged;
            _challengeManager.ChallengeStateChanged -= OnChallengeStateChanged;
        }
    }
}
