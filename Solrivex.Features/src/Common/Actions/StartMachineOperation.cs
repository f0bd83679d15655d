/*
 * Decides whether a machine may be started and, if so, asks the game arena to start it. The
 * operation's bool result means the machine started. A level check can block the start and show a
 * MachineLockedToast. Otherwise the arena from the execution environment is used, with the
 * injected IGameArena as a fallback, and TryStartMachine decides success.
 */
using System.Collections.Generic;

using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Util;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Common.Actions {
	public class StartMachineOperation : AsyncOperationWithResultBase<bool> {
		
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("StartMachineOperation");
		
		private readonly Machine _machine;
		private readonly IUserInfoHolder _userInfo;
		private readonly IToastShower _toastShower;
		private readonly bool _restartSameMachine;
		private readonly bool _force;
		private readonly Dictionary<string, object> _inAppParams;
		private readonly IExecutionEnvironment _environment;
		private readonly IGameArena _gameArena;
		private readonly IClientProperties _clientProperties;

		public StartMachineOperation(IExecutionEnvironment environment, Machine machine, bool restartSameMachine, bool force,
			Dictionary<string, object> inAppParams, IUserInfoHolder userInfo, IToastShower toastShower,
			IGameArena gameArena, IOperationContext context, IClientProperties clientProperties) : base(context) {
			_machine = machine;
			_userInfo = userInfo;
			_toastShower = toastShower;
			_restartSameMachine = restartSameMachine;
			_force = force;
			_inAppParams = inAppParams;
			_environment = environment;
			_gameArena = gameArena;
			_clientProperties = clientProperties;
		}
		
		protected override async Task InternalExecute() {
			// Forcing takes effect only when the caller asks for it and the client property is
			// enabled. Otherwise the level check still applies.
			bool force = _force && _clientProperties.Get("features.forceFreeSpinRedirectToMachine.enabled", false);
			Log.Info($"InternalExecute");
			// A machine is locked only when it is not forced, not featured or featured quietly,
			// has a minimum level, and the user is below that level.
			if (!force && 
				!_machine.IsFeatured() && 
				!_machine.IsFeaturedQuietly() && _machine.AvailableFromLevel.HasValue &&
			    _userInfo.User.Level < _machine.AvailableFromLevel) {
				// The toast shows the number of levels still needed. For example, a level-8 user
				// and a machine from level 12 gives 4.
				_toastShower.QueryToast(new MachineLockedToast(_machine.AvailableFromLevel.Value - _userInfo.User.Level));
			} else {
				Log.Info("TryStartMachine");

				// An arena provided by the environment takes priority. When there is neither an
				// environment nor a provided arena, the injected one is used.
				var gameArena = _environment?.Provide<IGameArena>() ?? _gameArena;
				if (gameArena != null && await gameArena.TryStartMachine(_machine, _restartSameMachine, force, _inAppParams).ConfigureAwait(false)) {
					Complete(true);
				}
			}
			Complete(false);
		}

		protected override async Task FinishExecution() {
		}
	}
}
