/*
 * Ways-based calculator whose GetWin always yields 0, so spin, collapse and respin wins read as
 * zero while the inherited balance and jackpot tracking still run.
 */
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Common.Services;

namespace Solrivex.Machines.Slots.Cheat.Calculators.SpecificCalculators
{
    public class Game89SlotCalculator : WaysSlotCalculator
    {
        public Game89SlotCalculator(ServiceContainer container) : base(container)
        { }

        protected override double GetWin()
        {
            return 0;
        }
    }
}
