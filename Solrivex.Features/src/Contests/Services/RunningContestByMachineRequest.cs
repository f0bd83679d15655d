/*
 * Fetches the running contest for one machine id and wraps it in a by-machine response.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public class RunningContestByMachineRequest : ContestRequest
	{
		private readonly long _machineId;

		public long MachineId => _machineId;

		public RunningContestByMachineRequest(long machineId)
		{
			_machineId = machineId;
		}

		/// <summary>
		/// Accepts results of general running-contests requests as well as by-machine ones, matched
		/// by type and not by machine id.
		/// </summary>
		public override bool NeedRequestResult(ContestRequest request)
		{
			return request is RunningContestsRequest || request is RunningContestByMachineRequest;
		}

		public override async Task<ContestResponse> Execute(IContestService contestService)
		{
			return new RunningContestsByMachineResponse(this, await contestService.GetRunningContestByMachine(_machineId).ConfigureAwait(continueOnCapturedContext: false));
		}
	}
}
