/*
 * Sends the user to the target of a challenge task. Execute parses the task id, finds the task in
 * the config and asks ITaskNavigator to classify it. A machine task can start one machine, pick
 * one machine from a low/high roller pair, keep the current game, leave the game for the lobby, or
 * move the lobby. Any other task moves the lobby to its position and may queue the shop. Results
 * come out through GetNextAction (a machine start) and GetNextActionDescription (the shop).
 * GetLastAction always returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Actions;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Shared.Utils;
using ClientEventsTracking = Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Challenges.Actions
{
    /// <summary>
    /// Navigate user according to task config (lobby position, machine, payment page etc).
    /// </summary>
    [FlowAction("challenges.navigateToTask")]
    public class NavigateToTaskAction : IFlowAction, IProducingAction, INextActionProvider, ILastActionProvider, INextActionDescriptionProvider
    {
        #region Fields

        private readonly FlowActionDescription _actionDescription;
        private readonly FlowContext _flowContext;
        private readonly IChallengeManager _challengeManager;
        private readonly IAppState _appState;
        private readonly ITaskNavigator _taskNavigator;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfo;
        private readonly IToastShower _toastShower;

        private IFlowAction _nextAction;
        private FlowActionDescription _nextActionDescription;

        #endregion Fields

        #region Constructor

        public NavigateToTaskAction(FlowActionDescription actionDescription, FlowContext flowContext, IChallengeManager challengeManager, IAppState appState, ITaskNavigator taskNavigator, ILobbyArenaHolder lobbyArenaHolder, IUserInfoHolder userInfo, IToastShower toastShower)
        {
            _actionDescription = actionDescription;
            _flowContext = flowContext;
            _challengeManager = challengeManager;
            _appState = appState;
            _taskNavigator = taskNavigator;
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfo = userInfo;
            _toastShower = toastShower;
        }

        #endregion Constructor

        public async Task Execute(IExecutionEnvironment environment)
        {
            int taskId;
            // A missing or non-numeric Id makes the action do nothing, for example "abc" or a
            // value too large for int.
            if (string.IsNullOrEmpty(_actionDescription.Id) || !int.TryParse(_actionDescription.Id, out taskId))
            {
                return;
            }

            // Nothing happens when challenges are disabled, the config is invalid or the task id
            // is not in Tasks.
            if (!_challengeManager.Enabled || !_challengeManager.IsConfigValid || !_challengeManager.Config.Tasks.ContainsKey(taskId))
            {
                return;
            }

            TaskConfigDTO task = _challengeManager.Config.Tasks[taskId];
            // Tasks the navigator does not recognise are ignored.
            if(_taskNavigator.IsUnknown(task))
            {
                return;
            }
            if (_taskNavigator.IsMachine(task))
            {
                List<string> machineIds = _taskNavigator.GetMachineIds(task);
                // The user stays in the game when a machine is active and either no specific
                // machine is targeted or the active machine is one of the targets.
                if (_appState.ActiveMachine != null && (!machineIds.Any() || machineIds.Contains(_appState.ActiveMachine.Id)))
                {
                    // if there is no machine targets (ie. any 3d machine game) or current machine already matches target
                    //  do nothing (stay in game)
                    return;
                }

                // Ids the lobby does not know are dropped, so the counts below include only known
                // machines.
                List<Machine> machines = machineIds.Select(id => _lobbyArenaHolder.GetMachineById(id)).Where(m => m != null).ToList();
                // Exactly one known machine is started at once, whether or not another game is
                // active.
                if (machines.Count == 1)
                {
                    _nextAction = new StartMachineImmediateAction(_flowContext, machines.FirstOrDefault(), _userInfo, _toastShower, false);
                    return;
                }

                // start LHRM if 2 machines are provided and these are one low & one high roller games
                var lobbyController = environment.Provide<ILobbyController>();
                // A pair counts as low/high roller when both ids are numeric, one is over 20000
                // and equals the other modulo 20000, and exactly one of the two is a high roller
                // game. For example, 20015 and 15 qualify because 20015 % 20000 = 15.
                if (machines.Count == 2 && int.TryParse(machines[0].Id, out int id0) && int.TryParse(machines[1].Id, out int id1) &&
                    ((id0 > 20000 && id0 % 20000 == id1) || (id1 > 20000 && id1 % 20000 == id0)) &&
                    machines.Any(m => _lobbyArenaHolder.IsHighRollerGame(m.Id)) && machines.Any(m => !_lobbyArenaHolder.IsHighRollerGame(m.Id)))
                {
                    // The high roller machine is chosen when the active machine is a high roller
                    // game or the lobby is in the high roller room. Otherwise the low roller
                    // machine is chosen.
                    bool isInHighRollerRoom = (_appState.ActiveMachine != null && _lobbyArenaHolder.IsHighRollerGame(_appState.ActiveMachine.Id)) ||
                        lobbyController.IsHighRollerRoom;
                    Machine machineToStart = isInHighRollerRoom
                        ? machines.FirstOrDefault(m => _lobbyArenaHolder.IsHighRollerGame(m.Id))
                        : machines.FirstOrDefault(m => !_lobbyArenaHolder.IsHighRollerGame(m.Id));
                    _nextAction = new StartMachineImmediateAction(_flowContext, machineToStart, _userInfo, _toastShower, false);
                    return;
                }

                // While in another game, the game is completed toward HighRollersRoom when every
                // target is a high roller game, or when some are and the active machine is one
                // too. Otherwise, including an empty target list, it goes to Games.
                if (_appState.ActiveMachine != null)
                {
                    // complete current game and snap lobby to Games or High Rollers but don't show it (don't scroll to it)
                    if (machines.Any() && (machines.All(m => _lobbyArenaHolder.IsHighRollerGame(m.Id)) || (machines.Any(m => _lobbyArenaHolder.IsHighRollerGame(m.Id)) && _lobbyArenaHolder.IsHighRollerGame(_appState.ActiveMachine.Id))))
                    {
                        _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.HighRollersRoom, 0) { NavigateFromChallenge = true });
                    }
                    else
                    {
                        _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.Games, 0) { NavigateFromChallenge = true });
                    }
                }
                else
                {
                    // snap lobby to proper position of the current page and show after page is scrolled
                    var activeLobbyPos = lobbyController.GetCurrentPosition();
                    if (machines.Any() &&
                        machines.All(m => _lobbyArenaHolder.IsHighRollerGame(m.Id)) &&
                        activeLobbyPos != LobbyPosition.HighRollersRoom)
                    {
                        SetLobbyPosition(environment, LobbyPosition.HighRollersRoom);
                    }
                    else if (machines.Any() &&
                        machines.All(m => !_lobbyArenaHolder.IsHighRollerGame(m.Id)) &&
                        activeLobbyPos != LobbyPosition.Games)
                    {
                        SetLobbyPosition(environment, LobbyPosition.Games);
                    }
                    else if (activeLobbyPos != LobbyPosition.Games &&
                        activeLobbyPos != LobbyPosition.HighRollersRoom)
                    {
                        SetLobbyPosition(environment, lobbyController.IsHighRollerRoom ? LobbyPosition.HighRollersRoom : LobbyPosition.Games);
                    }
                    lobbyController.ScrollToPage(0);
                }
                // Machine tasks never reach the lobby-position or payment handling below.
                return;
            }

            LobbyPosition pos;
            // For a task with a lobby position: during a game, the game is completed toward that
            // position without scrolling to it. In the lobby, the mode is set directly.
            if (_taskNavigator.TryGetLobbyPosition(task, out pos))
            {
                if (_appState.ActiveMachine != null)
                {
                    // complete current game and snap lobby to target arena but don't show it (don't scroll to it)
                    _appState.CompleteGame(new BackToLobbyGameResult(pos) { NavigateFromChallenge = true });
                }
                else
                {
                    // snap lobby to target arena AND show it (scroll to it)
                    SetLobbyPosition(environment, pos);
                }
            }

            // This check runs whether or not a lobby position was applied. It records the
            // challenge id as the payment initiator ("0" when Id is null) and queues the shop with
            // the Challenges initiator description.
            if (_taskNavigator.GetPosition(task) == TaskNavigationPosition.PaymentPage)
            {
                TrackEventUtil.PPInitiatorId = _challengeManager.Config.Info.Id.GetValueOrDefault().ToString();
                _nextActionDescription = new FlowActionDescription("shop",
                    EnumEx.GetDescription(ClientEventsTracking.PaymentPageInitiator.Challenges));
            }
        }


        private static void SetLobbyPosition(IExecutionEnvironment environment, LobbyPosition lobbyPosition)
        {
            var lobbyController = environment.Provide<ILobbyController>();
            // SetMode is not awaited, so Execute goes on before the mode change finishes. A
            // missing controller is skipped.
            lobbyController?.SetMode(lobbyPosition).ConfigureAwait(false);
        }

        public IFlowAction GetNextAction()
        {
            return _nextAction;
        }

        public IFlowAction GetLastAction()
        {
            return null;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
