/*
 * Looks up a lobby machine by its numeric id, converted to a string. If the machine is found, it
 * starts a StartMachineOperation on it through the environment's context. An unknown id yields a
 * completed task holding null instead of an exception.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Actions;

namespace Solrivex.Features.DelayedFreeSpins
{
    public class DelayedSpinsRedemptionService : IDelayedSpinsRedemptionService
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public DelayedSpinsRedemptionService(ILobbyArenaHolder lobbyArenaHolder)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public Task<StartMachineOperation> DelayedSpinsRedemption(IExecutionEnvironment environment, long machineId)
        {
            var machine = _lobbyArenaHolder.GetMachineById(machineId.ToString());
            if (machine != null)
            {
                // The parameter map is empty, so this call adds no extra arguments to the
                // operation.
                var parameters = new Dictionary<string, object>();
                return environment.Context.StartOperation<StartMachineOperation>(environment, machine, true, false,
                    parameters);
            }

            return Task.FromResult<StartMachineOperation>(null);
        }
    }
}
