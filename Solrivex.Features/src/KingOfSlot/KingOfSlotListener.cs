/*
 * Overrides slots API callbacks so that each spin, tutorial spin and machine-start response passes
 * its king-of-slot progress, when present, to the injected manager before delegating to the base
 * listener. Modular spins read progress from BaseMachineState, and the other responses read it
 * from MachineState.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.KingOfSlot
{
	/// <summary>
	/// Feeds king-of-slot progress from every spin and machine-start response that carries a value.
	/// </summary>
	public class KingOfSlotListener : SlotsApiListenerBase
	{
		/// <summary>
		/// Receives every progress value, and the listener itself keeps no copy of it.
		/// </summary>
		private readonly IKingOfSlotManager _manager;

		public KingOfSlotListener(IKingOfSlotManager manager)
		{
			_manager = manager;
		}

		public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
		{
			// Responses without a machine state or progress leave the stored progress untouched.
			if (result?.BaseMachineState != null && result.BaseMachineState.KosProgress.HasValue)
			{
				_manager.UpdateProgress(result.BaseMachineState.KosProgress.Value);
			}
			// The base call runs on every path, after any update.
			return base.OnModularSpin(request, result);
		}

		public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
		{
			UpdateProgressIfNeeded(result);
			return base.OnSpin(request, result);
		}

		/// <summary>
		/// Shared by OnSpin and OnTutorialSpin; a null result, a null MachineState or a KosProgress
		/// without a value makes it do nothing.
		/// </summary>
		private void UpdateProgressIfNeeded<T>(SpinResultResponse<T> result)
		{
			if (result?.MachineState != null && result.MachineState.KosProgress.HasValue)
			{
				_manager.UpdateProgress(result.MachineState.KosProgress.Value);
			}
		}

		public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
		{
			UpdateProgressIfNeeded(result);
			// Forwards to the base OnSpin rather than OnTutorialSpin.
			return base.OnSpin(request, result);
		}

		public override Task OnStartMachine<T>(StartMachineRequest request, MachineInfoDTO<T> result)
		{
			if (result?.MachineState != null && result.MachineState.KosProgress.HasValue)
			{
				_manager.UpdateProgress(result.MachineState.KosProgress.Value);
			}
			return base.OnStartMachine(request, result);
		}

		/// <summary>
		/// Applies the same null checks as OnStartMachine to the modular machine info.
		/// </summary>
		public override Task OnStartModularMachine<T>(StartMachineRequest request, ModularMachineInfoDTO<T> result)
		{
			if (result?.MachineState != null && result.MachineState.KosProgress.HasValue)
			{
				_manager.UpdateProgress(result.MachineState.KosProgress.Value);
			}
			return base.OnStartModularMachine(request, result);
		}
	}
}
