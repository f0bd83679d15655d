/*
 * Flow action, registered as "StartMachineSyncAction", that starts a machine named by its
 * description. The description Id is the machine id, which is looked up in ILobbyArenaHolder. The
 * optional Params entries "NeedRestart" and "InAppParams" become the restart flag and the in-app
 * parameters. It runs StartMachineOperation without forcing. On success it breaks the flow and
 * stores "machineId" in the flow context data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;

namespace Solrivex.Features.Common.Actions {
	[FlowAction("StartMachineSyncAction")]
	public class StartMachineSyncAction : IFlowAction, IBreakFlowAction {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<StartMachineSyncAction>();
		private readonly FlowActionDescription _description;
		private readonly FlowContext _flowContext;
		private readonly ILobbyArenaHolder _lobbyArenaHolder;
		private bool _shouldBreak;

		public StartMachineSyncAction(FlowActionDescription description,
			FlowContext flowContext,
			ILobbyArenaHolder lobbyArenaHolder) {
			_description = description;
			_flowContext = flowContext;
			_lobbyArenaHolder = lobbyArenaHolder;
		}

		public async Task Execute(IExecutionEnvironment environment) {
			string machineId = _description.Id;
			// A null, empty or whitespace id is logged and the action ends without breaking the
			// flow.
			if (string.IsNullOrWhiteSpace(machineId)) {
				Log.Error("machineId is empty");
				return;
			}

			Machine machine = _lobbyArenaHolder.GetMachineById(machineId);
			if (machine == null) {
				Log.Error($"Machine {machineId} can't be found");
				return;
			}

			// This value is unboxed directly, so a non-bool value under "NeedRestart" throws. A
			// missing key means no restart.
			bool needRestart = _description.Params != null && _description.Params.ContainsKey("NeedRestart") &&
			                   (bool)_description.Params["NeedRestart"];
			// The "as" cast yields null when the value is not a Dictionary<string, object>. The
			// operation then receives null in-app parameters.
			Dictionary<string, object> inappParams =
				_description.Params != null && _description.Params.ContainsKey("InAppParams")
					? _description.Params["InAppParams"] as Dictionary<string, object>
					: null;
			await StartMachine(environment, machine, inappParams, needRestart);
		}

		private async Task StartMachine(IExecutionEnvironment environment, Machine machine,
			Dictionary<string, object> inappParams, bool needRestart) {
			if (machine == null) {
				Log.Info($"No execute cause machine is null");
				return;
			}

			Log.Info($"Execute");

			// The force argument is always false here, so the level lock applies unless the
			// machine is featured.
			StartMachineOperation showResultTask =
				await environment.Context.StartOperation<StartMachineOperation>(environment, machine, needRestart, false,
					inappParams).ConfigureAwait(false);
			if (showResultTask.ResultTask.Result) {
				Log.Info("Execute true");

				_shouldBreak = true;
				_flowContext.Data["machineId"] = machine.Id;
			}
		}

		public bool ShouldBreak() => _shouldBreak;
	}
}
