/*
 * Tries to start a given slot machine from a flow, and asks the flow to stop when it succeeds. It
 * has no FlowAction attribute and is built directly with a machine and flags. Execute runs
 * StartMachineOperation with those values. On a true result it sets the break flag, which
 * ShouldBreak reports, and stores the machine id in the flow context data under "machineId".
 */
using System.Collections.Generic;
using Solrivex.Common.Flows;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;

namespace Solrivex.Features.Common.Actions {
	public class StartMachineImmediateAction : IFlowAction, IBreakFlowAction {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("StartMachineImmediateAction");
		
		private readonly FlowContext _context;
		private readonly Machine _machine;
		private readonly IUserInfoHolder _userInfo;
		private readonly IToastShower _toastShower;
		private readonly bool _restartSameMachine;
		private readonly bool _force;
		private readonly Dictionary<string, object> _inappParams;

		private bool _shouldBreak;

		public StartMachineImmediateAction(FlowContext context, Machine machine, IUserInfoHolder userInfo, IToastShower toastShower, bool restartSameMachine, bool force = false, Dictionary<string, object> inappParams = null) {
			_context = context;
			_machine = machine;
			_userInfo = userInfo;
			_toastShower = toastShower;
			_restartSameMachine = restartSameMachine;
			_force = force;
			// A missing dictionary becomes an empty one, so the operation never gets null in-app
			// parameters from this action.
			_inappParams = inappParams ?? new Dictionary<string, object>();
		}

		public async Task Execute(IExecutionEnvironment environment) {
			// A null machine is logged and skipped, and the flow continues without a break.
			if (_machine == null) {
				Log.Info($"No execute cause machine is null");
				return;
			}

			Log.Info($"Execute");

			StartMachineOperation showResultTask =
				await environment.Context.StartOperation<StartMachineOperation>(environment, _machine, _restartSameMachine, _force, _inappParams).ConfigureAwait(false);
			// A false result, such as a locked machine or a failed start, leaves _shouldBreak
			// false so the flow continues.
			if (showResultTask.ResultTask.Result) {
				Log.Info("Execute true");

				_shouldBreak = true;
				_context.Data["machineId"] = _machine.Id;
			}
		}

		public bool ShouldBreak() {
			return _shouldBreak;
		}
	}
}
