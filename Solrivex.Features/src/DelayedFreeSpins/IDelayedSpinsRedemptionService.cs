/*
 * Declares one async call that, given an execution environment and machine id, yields a
 * StartMachineOperation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common.Actions;

namespace Solrivex.Features.DelayedFreeSpins
{
    public interface IDelayedSpinsRedemptionService
    {
        Task<StartMachineOperation> DelayedSpinsRedemption(IExecutionEnvironment environment, long machineId);
    }
}
