/*
 * Keeps the FreeSpinsInfo from the latest spin, tutorial spin, modular spin or machine-start
 * response, overwriting it on each call, and then defers to the base listener's handling.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.Common
{
    public class FreeSpinsInfoSlotApiListener : SlotsApiListenerBase
    {
        /// <summary>
        /// Public setter, so code outside the listener can also replace or clear the value.
        /// </summary>
        public FreeSpinsInfoDTO FreeSpinsInfo { get; set; }

        public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            FreeSpinsInfo = result.MachineState.FreeSpinsInfo;
            return base.OnSpin(request, result);
        }

        public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
        {
            FreeSpinsInfo = result.MachineState.FreeSpinsInfo;
            return base.OnTutorialSpin(request, result);
        }

        public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
        {
            // Modular spins carry the free-spins data on BaseMachineState rather than
            // MachineState.
            FreeSpinsInfo = result.BaseMachineState.FreeSpinsInfo;
            return base.OnModularSpin(request, result);
        }

        public override Task OnStartMachine<T>(StartMachineRequest request, MachineInfoDTO<T> result)
        {
            FreeSpinsInfo = result.MachineState.FreeSpinsInfo;
            return base.OnStartMachine(request, result);
        }

        public override Task OnStartModularMachine<T>(StartMachineRequest request, ModularMachineInfoDTO<T> result)
        {
            FreeSpinsInfo = result.MachineState.FreeSpinsInfo;
            return base.OnStartModularMachine(request, result);
        }
    }
}
