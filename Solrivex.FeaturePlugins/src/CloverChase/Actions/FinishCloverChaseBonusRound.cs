/*
 * Flow action that opens machine "10100" once a Clover Chase round has reached its goal and the
 * rewarded state shows a negative entry for the current round. It then hands the flow a task that
 * finishes when the player returns to the lobby. Execute initializes the service before reading
 * State, then tries to start the machine through the game arena. Only a successful start creates
 * the wait task, which GetWaitTask exposes through IDisconnectedAction.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.FeaturePlugins.CloverChase.Actions
{
    [FlowAction("finish_clover_chase_bonus_round")]
    public class FinishCloverChaseBonusRound : IFlowAction, IDisconnectedAction
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        /// <summary>
        /// Null until a machine has been opened; GetWaitTask returns it as it is.
        /// </summary>
        private Task _waitTask;

        public FinishCloverChaseBonusRound(
            ICloverChaseService cloverChaseService,
            ILobbyArenaHolder lobbyArenaHolder
        )
        {
            _cloverChaseService = cloverChaseService;
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_cloverChaseService.Enabled)
            {
                await _cloverChaseService.Initialize().ConfigureAwait(false);
                var state = _cloverChaseService.State;
                // RoundGoal is nullable, so a null goal makes the lifted < false and lets this
                // check pass. For example, progress 5 with goal 5 passes, and progress 4 with goal
                // 5 stops here.
                if (state != null && !(state.RoundProgress < state.RoundGoal))
                {
                    var lobby = environment.Provide<ILobbyController>();

                    // Count >= RoundNumber keeps the index RoundNumber - 1 inside the list. For
                    // example, RoundNumber 2 with two entries reads entry 1.
                    if (_cloverChaseService.IsRewarded && state.RoundNumber.HasValue && state.WonByRound.Count >= state.RoundNumber.Value && state.WonByRound[state.RoundNumber.Value - 1] < 0)
                    {
                        Machine machine = _lobbyArenaHolder.GetMachineById("10100");
                        if (machine != null)
                        {
                            var gameArena = environment.Provide<IGameArena>();
                            var hasOpened = await gameArena.TryStartMachine(machine).ConfigureAwait(false);
                            if (hasOpened)
                            {
                                _waitTask = WaitForGameExit(lobby);
                            }
                        }
                    }
                }
            }
        }

        private async Task WaitForGameExit(ILobbyController lobby)
        {
            await EventHelper.TaskFromEvent(
                e => lobby.BackedToLobbyFromMachine += e,
                e => lobby.BackedToLobbyFromMachine -= e
            ).ConfigureAwait(false);
        }

        public Task GetWaitTask()
        {
            return _waitTask;
        }
    }
}
